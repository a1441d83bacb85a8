using Assets._Scripts.Events.Social;
using UniRx;
using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.Services.Social
{
    public class SocialService : SystemService
    {
        public override void Setup()
        {
            base.Setup();
            this.OnEvent<SocialLogin>().Subscribe(_ => { authenticate(false); }).AddTo(Disposer);
            this.OnEvent<RelogSocial>().Subscribe(_ => { authenticate(true); }).AddTo(Disposer);
        }

        private void authenticate(bool isrelog)
        {
            UnityEngine.Social.localUser.Authenticate(success =>
            {
                if (success)
                {
                    Publish(new SocialLoginSuccess(UnityEngine.Social.localUser.userName, UnityEngine.Social.localUser.id, isrelog));
                }
                else
                {
                    Publish(new SocialLoginFailed());
                }
            });
        }
    }
}
