// Stand-in for the ad SDK: a requested video is shown and finishes, reporting success; interstitials are logged.
using System;
using UnityEngine;

namespace AdsSdk
{
    public static class AdClient
    {
        private static bool videoAvailable = true;
        private static Action<bool> availabilityListener;

        public static bool VideoAvailable
        {
            get { return videoAvailable; }
            set
            {
                if (videoAvailable == value) return;
                videoAvailable = value;
                availabilityListener?.Invoke(value);
            }
        }

        public static void setVideoAvailabilityListener(Action<bool> listener)
        {
            availabilityListener = listener;
        }

        public static void ShowVideo(string placement, Action<bool> finished)
        {
            if (!videoAvailable)
            {
                finished(false);
                return;
            }
            Debug.Log("[Ads] video shown: " + placement);
            finished(true);
        }

        public static void ShowInterstitial()
        {
            Debug.Log("[Ads] interstitial shown");
        }
    }
}
