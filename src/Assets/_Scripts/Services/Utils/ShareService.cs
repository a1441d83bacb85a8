using Assets._Scripts.Events.Sound;
using Assets._Scripts.Events.Utils;
using uFrame.Kernel;
using UniRx;

namespace Assets._Scripts.Services.Utils
{
    public class ShareService : SystemServiceMonoBehavior
    {
        public override void Setup()
        {
            base.Setup();
            this.OnEvent<ShareScreenshot>().Subscribe(a =>
            {
                Publish(new ShowScreenshotBorder());
                Publish(new PlayScreenshotSound());
                string screenshot = NativeShare.TakeScreenshot();
                Publish(new HideScreenshotBorder());
                NativeShare.Share(a.text, screenshot);
            }).AddTo(Disposer);
            this.OnEvent<ShareTextInviteFriend>().Subscribe(a => { NativeShare.Share(a.text, null); }).AddTo(Disposer);
        }
    }
}
