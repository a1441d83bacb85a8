using Assets._Scripts.Entities;
using Assets._Scripts.Entities.User;
using Assets._Scripts.Events.DeepLinks;
using Assets._Scripts.Events.LoadingPanel;
using Assets._Scripts.Events.Social;
using Assets._Scripts.Events.User;
using System;
using UniRx;
using uFrame.IOC;
using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.Services.StartUp
{
    public class StartUpService : SystemServiceMonoBehavior
    {
        [Inject]
        public LokalSaveService saveService;

        public override void KernelLoaded()
        {
            base.KernelLoaded();
            Observable.Timer(TimeSpan.Zero).Subscribe(_ => { startUp(); }).AddTo(Disposer);
        }

        private void startUp()
        {
            Publish(new ShowLoadingPanel());

            Application.deepLinkActivated += onDeepLinkActivated;
            if (!string.IsNullOrEmpty(Application.absoluteURL))
            {
                onDeepLinkActivated(Application.absoluteURL);
            }

            Publish(new PreLoadPlayer(saveService.Load() ?? new Player()));
            Publish(new SocialLogin(true));
        }

        private void onDeepLinkActivated(string url)
        {
            Publish(new DeepLinkDetected(DeepLink.parse(url)));
        }
    }
}
