/*
 * Routes pop-up requests that arrive as events on the uFrame event bus to the matching PopUpPanel.
 * Each panel gets the data it needs from the event and from the injected services. Setup holds all
 * the wiring, and each subscription is added to Disposer so that its lifetime follows this
 * service. A few handlers react to state changes rather than to explicit requests: they re-show
 * the quest or cinema panel, or publish a rate-app request that this service then handles itself.
 * PrestigeService owns and fills the prestige panel, so the prestige events are forwarded there.
 */
namespace Assets._Scripts.Services.PopUp
{
    using System;
    using UniRx;
    using uFrame.Kernel;
    using Assets._Scripts.Events.PopUp;
    using uFrame.IOC;
    using Assets._Scripts.Events.User;
    using Assets._Scripts.UI.PopUp;
    using Assets._Scripts.Services.StartUp;
    using Assets._Scripts.Services.Prestige;
    using Assets._Scripts.Events.Prestige;
    using CGame.Language;
    using Assets._Scripts.Utils.Language.Events;
    using Assets._Scripts.Events.Messages;
    using Assets._Scripts.Events.Ads;

    public class PopUpPanelService : SystemServiceMonoBehavior
    {
        /// <summary>
        /// The four services are supplied by the uFrame container through [Inject]. Handlers read
        /// player, chest and ad state from them when the event fires rather than caching it.
        /// </summary>
        [Inject]
        public PlayerService pservice;

        [Inject]
        public ChestService cservice;

        [Inject]
        public AdService addservice;

        [Inject]
        public PrestigeService prestigeservice;



        /// <summary>
        /// None of the panel references are assigned in this class, so each must be set before its
        /// event is handled.
        /// </summary>
        public PopUpPanel panel_card_info;
        public PopUpPanel panel_fortune_preview;
        public PopUpPanel panel_setting;
        public PopUpPanel panel_statistic;
        public PopUpPanel panel_closeapp;
        public PopUpPanel panel_rateapp;
        public PopUpPanel panel_quest;
        public PopUpPanel panel_news;
        public PopUpPanel panel_cinema;
        public PopUpPanel panel_maintenance;
        public PopUpPanel panel_addfriends;
        public PopUpPanel panel_friendview;
        public PopUpPanel panel_messages;
        public PopUpPanel panel_simplemessage;
        public PopUpPanel panel_renameuser;
        public PopUpPanel panel_tournementpreview;
        public PopUpPanel panel_languages;
        public PopUpPanel panel_playerversion21info;
        

        /// <summary>
        /// Calls base.Setup before subscribing. Every subscription is added to Disposer, so the
        /// handlers stop once it is disposed.
        /// </summary>
        public override void Setup()
        {
            base.Setup();

            this.OnEvent<ShowPopUpCardInfo>()
                .Subscribe(a =>
                {
                    this.panel_card_info.show(a.card, this.pservice);
                })
                .AddTo(Disposer);

            this.OnEvent<HidePopUpCardInfo>()
                .Subscribe(a =>
                {
                    this.panel_card_info.hide();
                })
                .AddTo(Disposer);

            this.OnEvent<ShowFortunePreviewPanel>()
                .Subscribe(a =>
                {
                    // The fortune preview gets the event's cards and chest plus both services,
                    // while the tournament preview below receives only the chest.
                    this.panel_fortune_preview.show(a.cards, a.chest, this.pservice, this.cservice);
                })
                .AddTo(Disposer);

            this.OnEvent<ShowTournementPreviewPanel>()
                .Subscribe(a =>
                {
                    this.panel_tournementpreview.show(a.chest, this.pservice, this.cservice);
                })
                .AddTo(Disposer);

            this.OnEvent<ShowSettingPanel>()
                .Subscribe(a =>
                {
                    this.panel_setting.show(this.pservice);
                })
                .AddTo(Disposer);

            this.OnEvent<ShowStatisticPanel>()
                .Subscribe(a =>
                {
                    this.panel_statistic.show(this.pservice);
                })
                .AddTo(Disposer);

            this.OnEvent<ShowCloseAppPanel>()
                .Subscribe(a =>
                {
                    this.panel_closeapp.show();
                })
                .AddTo(Disposer);

            this.OnEvent<ShowRateAppPanel>()
                .Subscribe(a =>
                {
                    this.panel_rateapp.show();
                })
                .AddTo(Disposer);

            this.OnEvent<ShowPopUpQuestPanel>()
                .Subscribe(a =>
                {
                    this.panel_quest.show(this.pservice);
                })
                .AddTo(Disposer);

            // A quest change re-shows the quest panel with current player data even if the panel
            // was closed. The cinema availability handler below differs because it checks isShowed
            // first.
            this.OnEvent<PlayerChangedQuest>()
                .Subscribe(a =>
                {
                    this.panel_quest.show(this.pservice);
                })
                .AddTo(Disposer);

            this.OnEvent<PlayerGetCards>()
                .Subscribe(a =>
                {
                    // The rate prompt fires only when OpenChestCount is exactly 100 or 1000 at the
                    // moment cards are received, so 99 or 101 does nothing. The ShowRateAppPanel
                    // published here is handled by the subscription above in this same service.
                    if(this.pservice.Player.OpenChestCount == 100 || this.pservice.Player.OpenChestCount == 1000)
                    {
                        Publish(new ShowRateAppPanel());
                    }
                })
                .AddTo(Disposer);

            this.OnEvent<ShowNewsPanel>()
                .Subscribe(a =>
                {
                    this.panel_news.show();
                })
                .AddTo(Disposer);

            this.OnEvent<HidePopUpNews>()
                .Subscribe(a =>
                {
                    this.panel_news.hide();
                })
                .AddTo(Disposer);

            this.OnEvent<ShowCinemaPanel>()
                .Subscribe(a =>
                {
                    // Ad availability is sampled once when the panel opens, and the next two
                    // handlers refresh it.
                    this.panel_cinema.show(this.pservice, this.addservice.isVideoAvailable());
                })
                .AddTo(Disposer);

            this.OnEvent<VideoAdAvailableStateChange>()
                .Subscribe(a =>
                {
                    // Refreshes the cinema panel only when it is already visible, so a change in
                    // ad availability never opens it on its own.
                    if(this.panel_cinema.isShowed)
                    {
                        this.panel_cinema.show(this.pservice, this.addservice.isVideoAvailable());
                    }
                })
                .AddTo(Disposer);

            this.OnEvent<PlayerChangedCinemaQuest>()
                .Subscribe(a =>
                {
                        // A cinema-quest change re-shows the panel unconditionally, using the
                        // current ad availability.
                        this.panel_cinema.show(this.pservice, this.addservice.isVideoAvailable());
                })
                .AddTo(Disposer);

            this.OnEvent<ShowMaintenancePanel>()
                .Subscribe(a =>
                {
                    this.panel_maintenance.show();
                })
                .AddTo(Disposer);

            this.OnEvent<ShowAddFriendsPanel>()
                .Subscribe(a =>
                {
                    this.panel_addfriends.show(a.friendcode);
                })
                .AddTo(Disposer);

            this.OnEvent<ShowFriendViewPanel>()
                .Subscribe(a =>
                {
                    this.panel_friendview.show(a.friend);
                })
                .AddTo(Disposer);

            this.OnEvent<ShowMessagePanel>()
                .Subscribe(a =>
                {
                    this.panel_messages.show();
                })
                .AddTo(Disposer);


            this.OnEvent<ShowSimpleMessagePanel>()
                .Subscribe(a =>
                {
                    this.panel_simplemessage.show(a.message);
                })
                .AddTo(Disposer);


            this.OnEvent<HidePopUpMessages>()
                .Subscribe(a =>
                {
                    this.panel_messages.hide();
                })
                .AddTo(Disposer);


            this.OnEvent<ShowRenamePanel>()
                .Subscribe(a =>
                {
                    this.panel_renameuser.show();
                })
                .AddTo(Disposer);


            this.OnEvent<ShowPrestigePanel>()
                .Subscribe(a =>
                {
                    // PrestigeService computes the trophy and card requirements and shows its own
                    // panel; this service only forwards the request.
                    this.prestigeservice.setupPrestigePanel();                    
                })
                .AddTo(Disposer);

            this.OnEvent<HidePrestigePanel>()
                .Subscribe(a =>
                {
                    // Hiding goes straight to PrestigeService's panel field.
                    // PrestigeService.goPrestige also publishes HidePrestigePanel, which lands in
                    // this handler.
                    this.prestigeservice.prestige_panel.hide();
                })
                .AddTo(Disposer);

            OnEvent<ShowLanguagePanel>()
            .Subscribe(a =>
            {
                // The language list, item view and current language are read from static
                // LanguageService members each time the event fires, so the panel reflects the
                // selection at that moment.
                this.panel_languages.show(LanguageService.languages, LanguageService.languageViewItem, LanguageService.getCurrentLanguage());
            })
            .AddTo(Disposer);

            OnEvent<ShowPlayerVersion21PopUp>()
            .Subscribe(a =>
            {
                this.panel_playerversion21info.show();
            })
            .AddTo(Disposer);

        }


    }
}
