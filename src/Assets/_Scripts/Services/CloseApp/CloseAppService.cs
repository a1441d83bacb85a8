using Assets._Scripts.Events.CloseApp;
using Assets._Scripts.Events.PopUp;
using uFrame.Kernel;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.Services.CloseApp
{
    public class CloseAppService : SystemServiceMonoBehavior
    {
        public override void Setup()
        {
            base.Setup();
            this.OnEvent<ExitApp>().Subscribe(_ => { Application.Quit(); }).AddTo(Disposer);
        }

        private void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Publish(new ShowCloseAppPanel());
            }
        }
    }
}
