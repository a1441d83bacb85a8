namespace Assets._Scripts.Server
{
	using Assets;
	using Assets._Scripts.Entities.Enums;
	using Assets._Scripts.Entities.Messages;
	using Assets._Scripts.Entities.Tournaments;
	using Assets._Scripts.Entities.User;
	using Assets._Scripts.Events.Friends;
	using Assets._Scripts.Events.InfoMessage;
	using Assets._Scripts.Events.Log;
	using Assets._Scripts.Events.LoadingPanel;
	using Assets._Scripts.Events.Messages;
	using Assets._Scripts.Events.Online;
	using Assets._Scripts.Events.Spinner;
	using Assets._Scripts.Events.Tournaments;
	using Assets._Scripts.Events.User;
	using Assets._Scripts.Server;
	using Assets._Scripts.Server.Events;
	using Assets._Scripts.Server.Models.Basic;
	using Assets._Scripts.Server.Models.Friends;
	using Assets._Scripts.Server.Models.Messages;
	using Assets._Scripts.Server.Models.Player;
	using Assets._Scripts.Server.Models.Tournament;
	using Assets._Scripts.Server.Models.Utils;
	using Assets._Scripts.Server.Services;
	using Assets._Scripts.Server.Utils;
	using Assets._Scripts.Services.StartUp;
	using System;
	using System.Collections.Generic;
	using UniRx;
	using UnityEngine;
	using uFrame.IOC;
	using uFrame.Kernel;
	using Crosstales.OnlineCheck;


	public class ServerController : ExecuteOnMainThread
	{
		long servertime;

		private ServerTimeService serverTimeService;
		private LoginService loginService;
		private MaintenanceService maintenanceService;
		private FriendService friendService;
		private DailySpinnerService dailyspinnerService;
		private MessageService messageService;
		private TournamentService tournamentservice;

		[Inject]
		public OnlineService onlineService;

		[Inject]
		public PlayerService pService;

		private List<FriendDto> loadetFriends;

        public override void Setup()

        {
			uFrameKernel.Container.RegisterInstance(this);
			uFrameKernel.Container.InjectAll();
			loginService = new LoginService();
			serverTimeService = new ServerTimeService();
			maintenanceService = new MaintenanceService();
			friendService = new FriendService();
			dailyspinnerService = new DailySpinnerService();
			messageService = new MessageService();
			tournamentservice = new TournamentService();
			this.OnEvent<SafePlayerDataToServer>().Subscribe(_ =>
			{
				if (OnlineService.isLogin&& OnlineCheck.isInternetAvailable)
				{
					getServerTime(() => { safePlayerData(_.player); });
				}
			}).AddTo(Disposer);
			this.OnEvent<LoginIntoServer>().Subscribe(_ =>
			{
				if (!OnlineService.isMaintenance&& OnlineCheck.isInternetAvailable)
				{
					getServerTime(() => { loginIntoServer(_.player); },onFailedGetServerTimeLogin);
				}
				else
				{
					this.Publish(new ServerLoginFailed());
				}
			}).AddTo(Disposer);

			this.OnEvent<ReLoginIntoServer>().Subscribe(_ =>
			{
				if (!OnlineService.isMaintenance && checkConnection())
				{
					getServerTime(() => { loginIntoServer(_.player); }, onFailedGetServerTimeLogin);
				}
				else
				{
					this.Publish(new ServerLoginFailed());
				}
			}).AddTo(Disposer);

			this.OnEvent<CheckForMaintenance>()
				.Subscribe(a => {
					if (a.isrelog&&!checkConnection())
						{
						return;
					}
					checkMaintenance(a.isrelog);
				}).AddTo(Disposer);





			this.OnEvent<LoadFriends>()
				.Subscribe(a =>
				{
					if (checkConnection(false))
					{
						if (OnlineService.isLogin)
						{
							loadFriends();
					}
					else
					{
							this.Publish<FriendsLoadedFailed>(new FriendsLoadedFailed());
						}
					}
					else
					{
						this.Publish<FriendsLoadedFailed>(new FriendsLoadedFailed());

					}
				}).AddTo(Disposer);


			this.OnEvent<ReloadLoadFriends>()
				.Subscribe(a => {
					if (checkConnection())
					{
						if (!onlineService.checkLoginWithActionAfterRelog(() => { loadFriends(); }, () => { this.Publish<FriendsLoadedFailed>(new FriendsLoadedFailed()); }))
						{
							this.Publish<FriendsLoadedFailed>(new FriendsLoadedFailed());
						}
						else
						{
							loadFriends();

						}
					}
					else
					{
						this.Publish<FriendsLoadedFailed>(new FriendsLoadedFailed());
					}
				}).AddTo(Disposer);

			this.OnEvent<ServerAddFriend>().Subscribe(a =>
			{
				if (checkConnection())
				{
					if (onlineService.checkLoginWithActionAfterRelog(() => { addFriend(a.friendid); }, addFriendFailed))
					{
						addFriend(a.friendid);
					}

				}
				else
				{
					this.Publish<AddFriendFailed>(new AddFriendFailed());
				}

			}).AddTo(Disposer);
			this.OnEvent<DeleteFriend>().Subscribe(_ =>
			{

				loadetFriends.Remove(_.friend);
				this.Publish<FriendsChanges>(new FriendsChanges(loadetFriends));
				if (checkConnection()) {
					if (onlineService.checkLoginWithActionAfterRelog(() => { deleteFriend(_.friend); }, () => { deleteFriendFailed(_.friend); })) 
					{
						deleteFriend(_.friend);

					}
				}
				else {
					deleteFriendFailed(_.friend);
				}

			}).AddTo(Disposer);



			this.OnEvent<CheckHaveDailyFreeSpinn>()
				.Subscribe(a =>
				{
					if (checkConnection(false))
					{
						isDailyFreeSpinnAvailable();
					}
					else
					{
						this.Publish<SpinnerAvailableChanged>(new SpinnerAvailableChanged(false));
					}
				}).AddTo(Disposer);

			this.OnEvent<UseDailyFreeSpinner>()
				.Subscribe(a =>
				{
					this.Publish<ShowLoadingPanelLite>(new ShowLoadingPanelLite());
					this.Publish<SetLoadingPanelText>(new SetLoadingPanelText(I2.Loc.ScriptLocalization.Utils.loadingspiner));

					if (checkConnection())
					{
						useDailyFreeSpinn();
					}
					else
					{
						this.Publish<SpinnerAvailableChanged>(new SpinnerAvailableChanged(true));
						this.Publish<HideLoadingPanel>(new HideLoadingPanel());
					}


				}).AddTo(Disposer);

			this.OnEvent<LoadMessages>()
				.Subscribe(a =>
				{
					if (checkConnection(false))
					{
						if (OnlineService.isLogin)
						{
							loadMessages();
						}
						else
						{
							this.Publish<MessagesLoadedFailed>(new MessagesLoadedFailed());
						}
					}
					else
					{
						this.Publish<MessagesLoadedFailed>(new MessagesLoadedFailed());
					}
				}).AddTo(Disposer);


			this.OnEvent<ReloadMessages>()
				.Subscribe(a =>
				{
					if (checkConnection())
					{
						if (!onlineService.checkLoginWithActionAfterRelog(() => { loadMessages(); }, () => { this.Publish<MessagesLoadedFailed>(new MessagesLoadedFailed()); }))
						{
							this.Publish<MessagesLoadedFailed>(new MessagesLoadedFailed());
						}
						else
						{
							loadMessages();

						}
				}
				else
				{
						this.Publish<MessagesLoadedFailed>(new MessagesLoadedFailed());

					}

				}).AddTo(Disposer);

			this.OnEvent<LoadNewMessageCount>()
				.Subscribe(a =>
				{
					if (checkConnection(false))
					{
						if (OnlineService.isLogin)
						{
							loadNewMessageCount();
						}
						else
						{
							this.Publish<NewMessageCountChanged>(new NewMessageCountChanged(0));

						}
					}
					else
					{
						this.Publish<NewMessageCountChanged>(new NewMessageCountChanged(0));
					}
				}).AddTo(Disposer);

			this.OnEvent<ClaimGift>().Subscribe(_ => {

				if (checkConnection())
				{
					if (onlineService.checkLoginWithActionAfterRelog(() => { claimGift(_.message); }, () => { this.Publish<ClaimGiftFailed>(new ClaimGiftFailed(_.message)); })) {
						claimGift(_.message);
					}
					else {
						this.Publish<ClaimGiftFailed>(new ClaimGiftFailed(_.message));

					}
				}
				else {
					this.Publish<ClaimGiftFailed>(new ClaimGiftFailed(_.message));

				}

			}).AddTo(Disposer);

			this.OnEvent<SendGiftToFriend>().Subscribe(_ => {

				if (checkConnection())
				{
					if (onlineService.checkLoginWithActionAfterRelog(() => { sendGift(_.friend); }, () => { this.Publish<SendGiftFailed>(new SendGiftFailed(_.friend)); })) {
						sendGift(_.friend);
					}
					else
					{
						this.Publish<SendGiftFailed>(new SendGiftFailed(_.friend));

					}

				}
				else {
					this.Publish<SendGiftFailed>(new SendGiftFailed(_.friend));

				}

			}).AddTo(Disposer);


			this.OnEvent<RenameUserSuccess>()
				.Subscribe(a =>
				{
					if (OnlineService.isLogin&& OnlineCheck.isInternetAvailable)
					{
						getServerTime(() => { safePlayerData(pService.Player); });
					}
				}).AddTo(Disposer);

			this.OnEvent<DeleteMessageFromServer>()
				.Subscribe(_ =>
				{
					if (checkConnection())
					{
						if (onlineService.checkLoginWithActionAfterRelog(() => { deleteMessage(_.message); }, () => { this.Publish<MessageDeleteFailed>(new MessageDeleteFailed(_.message)); }))
						{
							deleteMessage(_.message);
						}
						else
						{
							this.Publish<MessageDeleteFailed>(new MessageDeleteFailed(_.message));

						}
					}
					else
					{
						this.Publish<MessageDeleteFailed>(new MessageDeleteFailed(_.message));

					}
				}).AddTo(Disposer);

			this.OnEvent<SetMessageToReaded>()
				.Subscribe(_ =>
				{
					if (checkConnection(false))
					{
						if (onlineService.checkLoginWithActionAfterRelog(() => { setmessagereaded(_.message.Messageid); }, () => { this.Publish<MessageDeleteFailed>(new MessageDeleteFailed(_.message)); }))
						{
							setmessagereaded(_.message.Messageid);
						}
						else
						{
							this.Publish<MessageDeleteFailed>(new MessageDeleteFailed(_.message));

						}
					}
					else
					{
						this.Publish<MessageDeleteFailed>(new MessageDeleteFailed(_.message));

					}
				}).AddTo(Disposer);

			this.OnEvent<LoadTournament>()
				.Subscribe(a =>
				{
					if (checkConnection(false))
					{
						if (OnlineService.isLogin)
						{
							this.Publish(new ShowLog("FirstLoadTournement"));
							loadTournement();
						}
						else
						{
							this.Publish<TournamentLoadedFailed>(new TournamentLoadedFailed(false));
						}
					}
					else
					{
						this.Publish<TournamentLoadedFailed>(new TournamentLoadedFailed(false));
					}
				}).AddTo(Disposer);
			this.OnEvent<ReloadTournament>()
				.Subscribe(a =>
				{
					if (checkConnection())
					{
						if (onlineService.checkLoginWithActionAfterRelog(() => { loadTournement(true); }, () => { this.Publish<TournamentLoadedFailed>(new TournamentLoadedFailed(true)); }))
						{
							loadTournement(true);
						}
						else
						{

							this.Publish<TournamentLoadedFailed>(new TournamentLoadedFailed(true));
						}

					}
					else
					{

						this.Publish<TournamentLoadedFailed>(new TournamentLoadedFailed(true));


					}
				}).AddTo(Disposer);

			this.OnEvent<JoinTournament>()
				.Subscribe(_ =>
				{
					if (pService.byOrRequestCanByItem(_.tournament.Joincost, true))
					{
						if (checkConnection())
						{
							if (onlineService.checkLoginWithActionAfterRelog(() => { joinTournament(_.tournament); }, () => { this.Publish<JoinTournamentFailed>(new JoinTournamentFailed(_.tournament)); }))
							{
								joinTournament(_.tournament);
							}
							else
							{
								this.Publish<JoinTournamentFailed>(new JoinTournamentFailed(_.tournament));
							}
						}
						else
						{
							this.Publish<JoinTournamentFailed>(new JoinTournamentFailed(_.tournament));
						}
					}
				}).AddTo(Disposer);

			this.OnEvent<SendCardsToTournament>()
			  .Subscribe(_ =>
			  {
				  if (checkConnection())
				  {
					  if (onlineService.checkLoginWithActionAfterRelog(() => { sendCardsToTournament(_.tournament, _.count); }, () => { this.Publish<SendCardToTournamentFailed>(new SendCardToTournamentFailed(_.tournament, _.count)); }))
					  {
						  sendCardsToTournament(_.tournament, _.count);
					  }
					  else
					  {
						  this.Publish<SendCardToTournamentFailed>(new SendCardToTournamentFailed(_.tournament, _.count));
					  }
				  }
				  else
				  {
					  this.Publish<SendCardToTournamentFailed>(new SendCardToTournamentFailed(_.tournament, _.count));
				  }

			  }).AddTo(Disposer);




		}

		private void onFailedGetServerTimeLogin()
        {
			this.Publish<ServerLoginFailed>(new ServerLoginFailed());

		}

		public void safePlayerData(Player player)

		{
				string version = "UNKNOW";

#if UNITY_EDITOR
				version = "EDITOR";

#elif UNITY_IOS

			version="IOS";
#elif UNITY_ANDROID

				version = "ANDROID";
#endif



			SafePlayerDto dto = new SafePlayerDto(new PlayerDto(player.Playerid, player.Level, player.Gold, player.Gems, player.Pokal, player.Pokalboostertime, player.Popupadsboostertime, player.Playtime, player.Name, VersionService.VERSIONCODE, version, player.OpenChestCount, player.VideoAdsShowed, player.PopUpAdsShowed,player.PushNotificationtoken),servertime);
			LoginService.Instance.Login(dto, (token, page) =>
			{

            }, error =>
            {
					Execute(() =>
					{

					}, executeOnDestroy: false);
				}, true);

		}

		public void loginIntoServer(Player player)
		{
			this.Publish(new ShowLog(CSSettings.ApiPath));
			
			string version = "UNKNOW";

#if UNITY_EDITOR
			version = "EDITOR";

#elif UNITY_IOS

			version="IOS";
#elif UNITY_ANDROID

			version = "ANDROID";
#endif



			SafePlayerDto dto = new SafePlayerDto(new PlayerDto(player.Playerid, player.Level, player.Gold, player.Gems, player.Pokal, player.Pokalboostertime, player.Popupadsboostertime, player.Playtime, player.Name, VersionService.VERSIONCODE, version, player.OpenChestCount, player.VideoAdsShowed, player.PopUpAdsShowed,player.PushNotificationtoken),servertime);
			LoginService.Instance.Login(dto, (token, page) =>
			{
				Execute(() =>
				{
					this.Publish(new ServerLoginSuccess(token.Playerid));

				});

			}, error =>
			{

					Execute(() =>
					{
						this.Publish<ShowLog>(new ShowLog("Login Error:" + error.Message));
						this.Publish<ServerLoginFailed>(new ServerLoginFailed());
					});
				}, true);
		}

		public void getServerTime(Action onServertime, Action onfailServertime = null)
		{
			serverTimeService.GetServerTime((time, page) =>
			{
				Execute(() =>
				{
					servertime = time.Servertime;
					onServertime.Invoke();

				});

			},


			error =>
			{
					Execute(() =>
					{
						this.Publish<ShowLog>(new ShowLog("Servertime Error:" + error.Message));
						if (onfailServertime != null)
						{
							onfailServertime.Invoke();

						}
					}); 
				

				});
		}

		private void checkMaintenance(bool isrelog)
		{
			this.Publish<SetLoadingPanelText>(new SetLoadingPanelText(I2.Loc.ScriptLocalization.Utils.checkingforupdates));
			maintenanceService.CheckForMaintenance((dto, page) =>
			{
				Execute(() =>
				{
					this.Publish(new MaintenanceCheckSuccess(dto.isMaintenance, isrelog));

				});
			}, error =>
			{
					Execute(() =>
					{
						this.Publish(new MaintenanceCheckFailed());

					});
				});


		}

		private void loadFriends()
		{
			friendService.LoadFriends(OnlineService.DBuserID, (dto, page) =>
			{
				Execute(() =>
				{
					loadetFriends = dto.Friends;
					this.Publish(new FriendsLoadedSuccess(loadetFriends));
				});

			}, error =>
			{
					Execute(() =>
					{
						this.Publish(new FriendsLoadedFailed());

					});
				});
		}

		private void addFriend(string friendid)
		{
			try
			{
				friendid = friendid.Substring(1);
				long checkedid = Convert.ToInt64(friendid);
				if (OnlineService.DBuserID != checkedid)
				{
					AddFriendDto dto = new AddFriendDto(OnlineService.DBuserID, checkedid);

					friendService.addFriend(dto, (outdto, page) =>
					{
						Execute(() =>
						{
							if (outdto.Success)
							{
								if (loadetFriends != null)
								{

									loadetFriends.Add(outdto.AddedFriend);
									this.Publish<FriendsChanges>(new FriendsChanges(loadetFriends));
								}
								else
								{
									loadFriends();
								}
								this.Publish(new AddFriendSuccess());
                                this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.ADDFRIENDSUCCESS));
							}
							else
							{
								if (loadetFriends == null)
								{
									loadFriends();
								}
								this.Publish(new AddFriendFailed());
								this.Publish(new ShowInfoMessage(ResponseCodeTranslation.AddFriendResponseTranslation(outdto.Response)));
							}
						});
					}, error =>
					{
							Execute(() =>
							{
								this.Publish(new AddFriendFailed());
								this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.ADDFRIENDFAILED));

							});
						});
				}
				else
				{
					this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.ADDFRIENDFAILED));
					this.Publish(new AddFriendFailed());
				}
			}
			catch
			{
				this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.ADDFRIENDFAILED));
				this.Publish(new AddFriendFailed());
			}



		}
		private void deleteFriend(FriendDto friend)
		{
			DeleteFriendDto dto = new DeleteFriendDto(friend, OnlineService.DBuserID);
			try
			{
				friendService.deleteFriend(dto, (outdto, page) =>
				{
					Execute(() =>
					{
						this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.DELETEFRIENDSUCCESS));
					});
				}, error =>
				{
						Execute(() =>
						{
							deleteFriendFailed(friend);
						});
					});
			}
			catch
			{

				deleteFriendFailed(friend);
			}
		}
		private void addFriendFailed()
		{
			this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.ADDFRIENDFAILED));
			this.Publish(new AddFriendFailed());
		}
		private void deleteFriendFailed(FriendDto friend)
		{
			loadetFriends.Add(friend);
			this.Publish(new FriendsChanges(loadetFriends));
			this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.DELETEFRIENDFAILED));
		}

		private void isDailyFreeSpinnAvailable()
		{
			dailyspinnerService.IsDailyFreeSpinnAvailable(OnlineService.DBuserID, (dto, page) =>
			{
				Execute(() =>
				{
					this.Publish(new SpinnerAvailableChanged(dto.Canspin));

				});
			}, error =>
			{
					Execute(() =>
					{
						this.Publish(new SpinnerAvailableChanged(false));

					});
				});
		}
		private void useDailyFreeSpinn()
		{

			dailyspinnerService.UseDailyFreeSpinn(OnlineService.DBuserID, (dto, page) =>
			{
				Execute(() =>
				{
					this.Publish<HideLoadingPanel>(new HideLoadingPanel());
					if (dto.Canspin)
					{
						this.Publish(new SpinnSpinner(true));
					}
					else
					{
						this.Publish(new SpinnerAvailableChanged(false));
					}
			});

		}, error =>
			{
					Execute(() =>
					{
						this.Publish<HideLoadingPanel>(new HideLoadingPanel());
						this.Publish<ShowInfoMessage>(new ShowInfoMessage(INFO_MESSAGE_TYPE.FAILEDTOLOADSPINNERPLEASERETRY));
						this.Publish(new SpinnerAvailableChanged(true));

					});
                });

		}


		private void loadMessages()
		{
			messageService.LoadMessages(OnlineService.DBuserID, (dto, page) =>
			{
				Execute(() =>
				{
					foreach (var m in dto.messages)
					{
						if (m.Global && m.Messageid > pService.Player.Last_loaded_global_message_id)
						{
							pService.Player.Last_loaded_global_message_id = m.Messageid;
						}
					}
					this.Publish(new MessagesLoadedSuccess(dto.messages));

				});
			}, error =>
			{
					Execute(() =>
					{
						this.Publish(new MessagesLoadedFailed());

					});
				});
		}

		private void loadNewMessageCount()
		{
			messageService.GetNewMessageCount(OnlineService.DBuserID, pService.Player.Last_loaded_global_message_id, (dto, page) =>
			{
				Execute(() =>
				{
					this.Publish(new NewMessageCountChanged(dto.Count));

				});
			}, error =>
			{
					Execute(() =>
					{
						this.Publish(new NewMessageCountChanged(0));

					});
				});
		}


		private void claimGift(GiftMessage message)
		{
			ClaimGiftDto dto = new ClaimGiftDto(OnlineService.DBuserID, message.Fromuserid, message.Messageid);
			messageService.ClaimGift(dto, (outDto, page) =>
			{
				Execute(() =>
				{
					this.Publish(new ClaimGiftSuccess(message, outDto));
				});
			}, error =>
			{
					Execute(() =>
					{
						this.Publish<ShowLog>(new ShowLog(error.Message));

						this.Publish(new ClaimGiftFailed(message));

					});
				});
		}

		private void sendGift(FriendDto friend)
		{
			FriendGiftDto dto = new FriendGiftDto(OnlineService.DBuserID, friend.Playerid);
			friendService.sendGift(dto, (outdto, page) =>
			{
				Execute(() =>
				{
					if (outdto.Success)
					{
						this.Publish(new SendGiftSuccess(friend));

					}
					else
					{
						this.Publish<ShowInfoMessage>(new ShowInfoMessage(ResponseCodeTranslation.SendGiftResponseTranslation(outdto.Response)));
						this.Publish(new SendGiftFailed(friend));

					}
				});
			}, error =>
			{
					Execute(() =>
					{
						this.Publish<ShowLog>(new ShowLog(error.Message));

						this.Publish(new SendGiftFailed(friend));

					});
				});
		}

		private void deleteMessage(Message message)
		{
			DeleteMessageDto dto = new DeleteMessageDto(OnlineService.DBuserID, message.Messageid);
			messageService.DeleteMessage(dto, (outdto, page) =>
			{
				Execute(() =>
				{
					if (outdto.Success)
					{
						this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.DELETEMESSAGESUCCESS));

						this.Publish(new MessageDeletedSuccess(message));

					}
					else
					{
						this.Publish(new MessageDeleteFailed(message));

					}
				});
			}, error =>
			{
					Execute(() =>
					{
						this.Publish<ShowLog>(new ShowLog(error.Message));

						this.Publish(new MessageDeleteFailed(message));

					});
				});
		}

		private void setmessagereaded(long id)
		{
			messageService.SetMessageToReaded(id, (dto, page) =>
			{
				Execute(() =>
				{

				});
			}, error =>
			{
					Execute(() =>
					{

					});
				});
		}



		private void loadTournement(bool reload=false)
		{
			tournamentservice.LoadTournament(OnlineService.DBuserID, (dto, page) =>
			{
				Execute(() =>
				{
					this.Publish(new ShowLog("TournamentLoaded"));
					this.Publish(new TournamentLoadedSuccess(dto,reload));
				});
			}, error =>
			{
					Execute(() =>
					{
						this.Publish<ShowLog>(new ShowLog(error.Message));
						this.Publish(new TournamentLoadedFailed(reload));
					});
				});
		}
		
		private void joinTournament(Tournament tournament)
		{
			tournamentservice.JoinTournament(tournament.Tournamentid, OnlineService.DBuserID, (dto, page) =>
			{
				Execute(() =>
				{
					if (dto.Success)
					{

						this.Publish(new JoinTournamentSuccess());
					}
					else
					{
						this.Publish(new JoinTournamentFailed(tournament));
					}
					this.Publish(new ShowInfoMessage(ResponseCodeTranslation.JoinTournamentTranslation(dto.Response)));

				});
			}, error =>
			{
					Execute(() =>
					{
						this.Publish<ShowLog>(new ShowLog(error.Message));
						this.Publish(new JoinTournamentFailed(tournament));
					});
				});
		}
		private void sendCardsToTournament(TournamentCard tournament,int count)
		{
			SendCardToTournamentDto dto=new SendCardToTournamentDto(tournament.Playcard.Id,count,OnlineService.DBuserID,tournament.Tournamentid);


			tournamentservice.SendCardToTournament(dto, (outdto, page) =>
			{
				Execute(() =>
				{
					if (outdto.Success)
					{
						this.Publish(new SendCardToTournamentSuccess(tournament,count));
					}
					else
					{
						this.Publish(new SendCardToTournamentFailed(tournament,count));
					}
					this.Publish(new ShowInfoMessage(ResponseCodeTranslation.SendCardToTournament(outdto.Response)));

				});
			}, error =>
			{
					Execute(() =>
					{
						this.Publish<ShowLog>(new ShowLog(error.Message));
						this.Publish(new SendCardToTournamentFailed(tournament,count));
					});
				});

		}



		private bool checkConnection(bool withmessage = true)
		{
			if (!OnlineCheck.isInternetAvailable)
			{
				if (withmessage)
				{
					this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.NOINTERNETCONNECTION));
				}
				return false;
			}
			return true;

		}

	}
}
