using System;
using AdsSdk;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Achievements;
using Assets._Scripts.Events.Ads;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Events.Shop;
using Assets._Scripts.Events.User;
using uFrame.IOC;
using uFrame.Kernel;
using UniRx;

namespace Assets._Scripts.Services.StartUp
{
    public class AdService : SystemService
    {
        [Inject]
        public PlayerService pservice;

        public override void Setup()
        {
            base.Setup();
            AdClient.setVideoAvailabilityListener(available => { this.Publish(new VideoAdAvailableStateChange(available)); });

            this.OnEvent<RequestVideoAd>().Subscribe(a =>
            {
                showVideo(a.type, () =>
                {
                    if (a.type == VIDEOAD_PLACEMENT.FREE_GOLD)
                    {
                        this.Publish(new PlayerGetValue(VALUE_TYPE.GOLD, 100, true));
                        this.Publish(new ShopItemBuyed(SHOP_ITEM_TYPE.FREE_100_GOLD));
                    }
                });
            }).AddTo(Disposer);

            this.OnEvent<RequestVideoAdFromCinema>().Subscribe(a =>
            {
                showVideo(VIDEOAD_PLACEMENT.CINEMA, () =>
                {
                    a.quest.Current++;
                    this.Publish(new PlayerChangedCinemaQuest());
                });
            }).AddTo(Disposer);

            this.OnEvent<RequestInterstitial>().Subscribe(_ =>
            {
                if (!pservice.isPopUpAdsBoosterOn())
                {
                    AdClient.ShowInterstitial();
                    pservice.Player.PopUpAdsShowed++;
                }
            }).AddTo(Disposer);
        }

        public bool isVideoAvailable()
        {
            return AdClient.VideoAvailable;
        }

        private void showVideo(VIDEOAD_PLACEMENT placement, Action reward)
        {
            if (!isVideoAvailable())
            {
                this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.NO_VIDEO_AVAILABLE));
                return;
            }
            AdClient.ShowVideo(placement.ToString(), success =>
            {
                if (success)
                {
                    reward();
                    this.Publish(new VideoAdFinishedSuccess());
                    this.Publish(new APlayerShowedVideoAdd());
                }
            });
        }
    }
}
