/*
 * Saves the game on demand and every 60 seconds, but only once the player has been loaded. Setup
 * registers the instance in the kernel container and injects dependencies. It then listens for
 * PlayerLoaded, which sets the loaded flag and starts the timer, and for SaveGameManuell. Each
 * save publishes a log message with its origin, saves locally, then publishes the player data for
 * the server.
 */
using Assets._Scripts.Events.Log;
using Assets._Scripts.Events.SaveGame;
using Assets._Scripts.Events.User;
using Assets._Scripts.Services.StartUp;
using System;
using uFrame.IOC;
using uFrame.Kernel;
using UniRx;

namespace Assets._Scripts.Services.SaveGame
{
    public class SaveGameService : SystemServiceMonoBehavior
    {
        [Inject]
        public LokalSaveService lokalsaveService;
        [Inject]
        public PlayerService pservice;

        private bool isGameLoaded;



        public override void Setup()
        {
            uFrameKernel.Container.RegisterInstance(this);
            uFrameKernel.Container.InjectAll();
            base.Setup();

            this.OnEvent<PlayerLoaded>().Subscribe(_ => {
                isGameLoaded = true;
                startAutoSafer();
            }).AddTo(Disposer);
            this.OnEvent<SaveGameManuell>().Subscribe(_ =>
            {
                saveGame("Manuell");
            }).AddTo(Disposer);
        }

        private void OnApplicationPause(bool paused)
        {
        }

        public void saveGame(string name = "")
        {
            // A save requested before PlayerLoaded arrives is dropped without any notice.
            if (isGameLoaded)
            {
                this.Publish(new ShowLog("Ursprung: " + name));
                lokalsaveService.Save();
                this.Publish(new SafePlayerDataToServer(pservice.Player));
            }
        }
        private void startAutoSafer()
        {
            // Each PlayerLoaded event starts one more 60-second timer. All of these timers are
            // disposed together through the service's Disposer.
            Observable.Interval(TimeSpan.FromSeconds(60)).Subscribe(_ =>
            {
                saveGame("AutoSafer");
            }).AddTo(Disposer);
        }
    }
}
