/*
 * Tracks whether the client is logged in to the game server and drives the login chain through
 * events. Setup subscribes to maintenance-check, server-login and social-login results. A
 * maintenance check that reports no maintenance publishes a login or relogin request, and the
 * login result sets the static isLogin flag and player database id. checkLoginWithActionAfterRelog
 * stores one success and one failure callback; the matching handler runs its callback once and
 * clears it. The static fields are shared by every instance.
 */
using Assets._Scripts.Entities.User;
using Assets._Scripts.Server.Events;
using uFrame.IOC;
using uFrame.Kernel;
using System;
using UniRx;
using UnityEngine;
using Assets._Scripts.Events.StartUp;
using Assets._Scripts.Events.Log;
using Assets._Scripts.Events.LoadingPanel;
using Assets._Scripts.Events.Online;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Events.User;
using Assets._Scripts.Events.Messages;
using Assets._Scripts.Events.Social;


namespace Assets._Scripts.Services.StartUp {
	public class OnlineService : SystemService {

        /// <summary>
        /// Each handler clears only the callback it runs, so the other stays stored until a later
        /// event runs it or a new call replaces it.
        /// </summary>
        private Action actionafterloginsuccess;
        private Action actionafterloginfailed;
        public static bool isLogin = false;
        public static long DBuserID;
        public static bool isMaintenance = false;

        [Inject]
        public PlayerService pservice;

        public OnlineService() {

        }


        public override void Setup() {
			base.Setup();

			this.OnEvent<ServerLoginSuccess>()
                .Subscribe(a => {
                    changeLoginState(true);
                    DBuserID = a.userid;
                    // The id is copied into the player before the success callback runs, so that
                    // callback already sees Playerdbid set.
                    pservice.Player.Playerdbid = DBuserID;
                    this.Publish(new ShowLog("SERVER LOGIN SUCCESS"));
                    this.Publish(new HideLoadingPanel());
                    this.Publish(new StartUpReady());

                    this.Publish(new CheckHaveDailyFreeSpinn());
                    this.Publish(new LoadNewMessageCount());
                    if (actionafterloginsuccess != null)
                    {
                        actionafterloginsuccess();
                        actionafterloginsuccess = null;
                    }

                });

            this.OnEvent<ServerLoginFailed>()
                .Subscribe(_ => {
                    this.Publish(new ShowLog("SERVER LOGIN FAILED"));
                    this.Publish(new HideLoadingPanel());
                    this.Publish(new StartUpReady());
                    changeLoginState(false);

                    if (actionafterloginfailed != null)
                    {
                        actionafterloginfailed();
                        actionafterloginfailed = null;
                    }
                });

            this.OnEvent<MaintenanceCheckSuccess>()
                .Subscribe(a => {
                    this.Publish(new ShowLog("MAINTENANCE STATE: " + a.isMaintenance));
                    // Kept static so checkLoginWithActionAfterRelog can show the maintenance panel
                    // instead of starting a relogin.
                    isMaintenance = a.isMaintenance;

                    this.Publish(new MaintenanceStateChanged(isMaintenance));

                    if (!isMaintenance)
                    {
                        // isrelog picks which login request is published; both carry the current
                        // player.
                        if (a.isrelog)
                        {
                            this.Publish(new ReLoginIntoServer(pservice.Player));
                        }
                        else
                        {
                            this.Publish(new LoginIntoServer(pservice.Player));
                        }
                    }
                    else
                    {
                        // Under maintenance no login is requested and no stored callback runs, so
                        // pending callbacks stay stored.
                        this.Publish(new ShowMaintenancePanel());
                        this.Publish(new HideLoadingPanel());
                        this.Publish(new StartUpReady());
                    }
                });

            this.OnEvent<MaintenanceCheckFailed>()
                .Subscribe(_ => {
                    // A failed check is reported as no maintenance, yet no login is requested; the
                    // stored failure callback runs instead.
                    this.Publish(new MaintenanceStateChanged(false));
                    this.Publish(new HideLoadingPanel());
                    this.Publish(new StartUpReady());

                    if (actionafterloginfailed != null)
                    {
                        actionafterloginfailed();
                        actionafterloginfailed = null;
                    }
                    this.Publish(new ShowLog("Failed To Load Maintenance"));
                });

            // A failed social login ends the relog attempt by running the failure callback,
            // without changing isLogin.
            this.OnEvent<SocialLoginFailed>()
                .Subscribe(_ => {
                    if (actionafterloginfailed != null)
                    {
                        actionafterloginfailed();
                        actionafterloginfailed = null;
                    }
                });
        }


        private void changeLoginState(bool newstate)
        {
            isLogin = newstate;
        }

        public bool checkLoginWithActionAfterRelog(Action actionafterloginsuccess, Action actionafterloginfailed)
        {
            // When already logged in, neither callback is stored or run; the caller acts on the
            // true result itself.
            if (isLogin)
            {
                return true;
            }
            else
            {
                this.actionafterloginsuccess = actionafterloginsuccess;
                this.actionafterloginfailed = actionafterloginfailed;
                if (isMaintenance)
                {
                    this.Publish(new ShowMaintenancePanel());
                }
                else
                {
                    this.Publish(new RelogSocial());
                }
                
            }
            // False means the caller's work is deferred to the stored callbacks.
            return false;
        }

        public static bool isSelf(long id)
        {
            // Until a login succeeds, DBuserID keeps its default of 0, so only an id of 0 matches.
            return id == DBuserID;
        }
    }
}
