/*
 * When the kernel's system loader runs, this installer registers seventeen service instances in
 * the uFrame container, each created with its parameterless constructor. It covers versioning,
 * event tracking, cards, leagues, chests, saving, cinema, ads, deep links, sprites, player data,
 * online state, materials and slider styles. Other code can then resolve these instances, for
 * example through [Inject] fields like those in LoggerService.
 */
using Assets._Scripts.Events.Installer;
using Assets._Scripts.Services.Cinema;
using Assets._Scripts.Services.DeepLinks;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.Services.User;
using Assets._Scripts.Services.Utils;
using Assets._Scripts.Utils;
using Assets._Scripts.Events.User;
using uFrame.IOC;
using uFrame.Kernel;
using UnityEngine;
using Assets._Scripts.Events.StartUp;

namespace Assets._Scripts.Events.Installer
{
    public class GameInstaller : uFrame.Kernel.SystemLoader
    {
        public override void Load()
        {
            // base.Load runs before the registrations, so anything the base loader sets up comes
            // first.
            base.Load();
            this.Container.RegisterService(new VersionService());
            this.Container.RegisterService(new FabricEventService());
            this.Container.RegisterService(new CardService());
            this.Container.RegisterService(new LeagueService());
            this.Container.RegisterService(new ChestService());
            this.Container.RegisterService(new ChestOpener());
            this.Container.RegisterService(new LokalSaveService());
            this.Container.RegisterService(new CinemaService());
            this.Container.RegisterService(new AdService());
            this.Container.RegisterService(new DeepLinkService());
            this.Container.RegisterService(new SpriteService());
            this.Container.RegisterService(new PreLoadPlayerService());
            this.Container.RegisterService(new PlayerService());
            this.Container.RegisterService(new OnlineService());
            this.Container.RegisterService(new SpriteColorSwapperService());
            this.Container.RegisterService(new MaterialService());
            this.Container.RegisterService(new SliderStyleService());
        }
    }
}
