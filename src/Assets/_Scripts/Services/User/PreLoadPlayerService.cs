/*
 * Keeps the Player handed over by a PreLoadPlayer event and reconciles it with the result of the
 * social login. On success it fills in or replaces the player's id and name; on failure it gives
 * the player a random name. Either way it can start player initialisation and then publishes the
 * events that move startup on. PreLoadPlayer must arrive before either login event, because both
 * handlers read Player directly.
 */
using UnityEngine;
using System;
using uFrame.Kernel;

using Assets._Scripts.Events.User;
using Assets._Scripts.Entities.User;
using Assets._Scripts.Events.Social;
using UniRx;
using Assets._Scripts.Server.Events;
using Assets._Scripts.Events.LoadingPanel;
using Assets._Scripts.Events.StartUp;
using Assets._Scripts.Events.Online;
using uFrame.IOC;

namespace Assets._Scripts.Services.User
{
    class PreLoadPlayerService : SystemService
    {
        private Player _player;

        [Inject]
        public PlayerService pService;

        public override void Setup()
        {
            base.Setup();
            this.OnEvent<PreLoadPlayer>().Subscribe(a =>
            {
                Player = a.player;
            });
            this.OnEvent<SocialLoginSuccess>().Subscribe(a =>
            {
                if (Player.CanRename)
                {
                    Player.Name = a.name;
                    Player.CanRename = false;
                }
                // An empty Playerid takes both the id and the name from the login.
                if (Player.Playerid.Equals(String.Empty))
                {
                    Player.Name = a.name;
                    Player.Playerid = a.id;
                }
                else if (!Player.Playerid.Equals(a.id))
                {
                    // A different id discards the preloaded player entirely and starts a fresh one
                    // carrying only the login id and name.
                    Player = new Player();
                    Player.Playerid = a.id;
                    Player.Name = a.name;
                }

                // InitPlayer is sent only while PlayerService has no player yet, so a relogin does
                // not reinitialise it.
                if (pService.Player == null)
                    Publish(new InitPlayer(Player, true));            
                Publish(new CheckForMaintenance(a.isrelog));
                Publish(new PreLoadPlayerReady());
            });
            this.OnEvent<SocialLoginFailed>().Subscribe(_ =>
            {
                if (Player.CanRename)
                {
                    // Range with ints excludes the upper bound, giving names such as "Player12345"
                    // from 10000 to 99998.
                    Player.Name = "Player" + UnityEngine.Random.Range(10000, 99999);
                    Player.CanRename = false;
                }

                // PreLoadPlayerReady is published here only together with InitPlayer, unlike the
                // success path.
                if (pService.Player == null)
                {
                    Publish(new InitPlayer(Player, true));
                    Publish(new PreLoadPlayerReady());
                }

                // The failure path skips the maintenance check, reports no maintenance and
                // finishes startup itself.
                Publish(new MaintenanceStateChanged(false));

                Publish(new HideLoadingPanel());
                Publish(new StartUpReady());
            });
        }
        public Player Player { get => _player; set => _player = value; }
    }
}
