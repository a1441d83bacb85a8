/*
 * Toggles the share border object in response to the show and hide screenshot-border events.
 */
using System;
using UnityEngine;
using uFrame.Kernel;
using UniRx;

namespace Assets._Scripts.Services.Utils
{
    public class ScreenShotBorderService : SystemServiceMonoBehavior
    {
        public GameObject shareborder;

        public override void Setup()
        {
            base.Setup();
            // Both subscriptions are added to Disposer, so they end when Disposer is disposed.
            this.OnEvent<Events.Utils.ShowScreenshotBorder>().Subscribe(_ => shareborder.SetActive(true)).AddTo(Disposer);
            this.OnEvent<Events.Utils.HideScreenshotBorder>().Subscribe(_ => shareborder.SetActive(false)).AddTo(Disposer);
        }
    }
}
