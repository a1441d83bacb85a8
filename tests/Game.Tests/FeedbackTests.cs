using Assets._Scripts.Entities.Chests;
using Assets._Scripts.Entities.Messages;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.ChestOpening;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Events.LoadingPanel;
using Assets._Scripts.Events.Log;
using Assets._Scripts.Events.PanelController;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Events.Quests;
using Assets._Scripts.Events.Spinner;
using Assets._Scripts.Events.Sound;
using Assets._Scripts.Services.Installer;
using Assets._Scripts.Services.Log;
using Assets._Scripts.Services.PanelController;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.Services.Utils;
using Assets._Scripts.Events.User;
using Assets._Scripts.UI.LoadingPanel;
using Assets._Scripts.ScrollController;
using Assets._Scripts.UI.ArenaView;
using Assets._Scripts.UI.MainPanelViews;
using Assets._Scripts.UI.Menu;
using Assets._Scripts.UI.PopUp;
using Assets._Scripts.UI.Spinner;
using Assets._Scripts.UI.Values;
using Assets._Scripts.UI.Values.ValueNotificationField;
using Assets._Scripts.UI.ValueSlider;
using Assets._Scripts.Utils;
using Assets._Scripts.Utils.Language.Events;
using Assets._Scripts.Utils.UIKeyboard;
using I2.Loc;
using UnityEngine;
using UnityEngine.SceneManagement;
using static Game.Tests.GameFixture;
using Object = UnityEngine.Object;

namespace Game.Tests;

[Collection("game")]
public class FeedbackTests
{
    static T[] all<T>() where T : Object => Object.FindObjectsOfType<T>(true);
    static T active<T>() where T : Component => all<T>().Single(v => v.gameObject.activeInHierarchy);
    static T make<T>(string name = "made", Transform parent = null) where T : Component
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent);
        var c = (T)GameScene.add(go, typeof(T));
        GameScene.run(0.02f);
        return c;
    }

    [Fact]
    public void info_messages_come_from_a_pool_and_a_repeat_restarts_the_shown_one()
    {
        boot();
        GameScene.publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.NOT_ENOUGH_GOLD));
        var view = active<InfoMessageView>();
        Assert.Equal(LocalizationManager.GetTranslation("Infos/NOT_ENOUGH_GOLD"), view.text.text);
        GameScene.publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.NOT_ENOUGH_GOLD));
        Assert.Single(all<InfoMessageView>(), v => v.gameObject.activeInHierarchy);
        Assert.Equal(2, view.anim.playedStates.Count(s => s == "ShowInfo"));
        GameScene.publish(new ShowInfoMessage("hello"));
        Assert.Contains(all<InfoMessageView>(), v => v.gameObject.activeInHierarchy && v.text.text == "hello");
        view.showanimationend();
        Assert.False(view.gameObject.activeSelf);
        GameScene.tap("comingsoon");
        Assert.True(view.gameObject.activeSelf);
        Assert.Equal((LocalizationManager.GetTranslation("Infos/COMMING_SOON"), 2), (view.text.text, all<InfoMessageView>().Length));
    }

    [Fact]
    public void loading_panel_shows_full_or_lite_with_its_text_and_hides()
    {
        boot();
        var panel = all<LoadingOverlayView>().Single();
        GameScene.publish(new ShowLoadingPanel());
        GameScene.publish(new SetLoadingPanelText("wait"));
        Assert.True(panel.gameObject.activeSelf);
        Assert.Equal("wait", panel.loadingtext.text);
        GameScene.publish(new HideLoadingPanel());
        Assert.False(panel.gameObject.activeSelf);
        GameScene.publish(new ShowLoadingPanelLite());
        Assert.True(panel.gameObject.activeSelf);
        Assert.False(panel.build_id_ob.activeSelf);
        Assert.False(panel.blackoverlay.activeSelf);
    }

    [Fact]
    public void value_notifications_show_gains_and_reuse_freed_items_and_the_values_view_follows()
    {
        var pservice = boot();
        var values = GameScene.view<PlayerValuesView>();
        pservice.getGold(50, true);
        var item = active<ValueNotificationItem>();
        Assert.StartsWith("+50", item.txt_value.text);
        Assert.Equal(pservice.Player.Gold.ToString(), values.gold.count.text);
        item.EndAnimation();
        Assert.False(item.gameObject.activeSelf);
        pservice.getGems(5, true);
        Assert.Same(item, active<ValueNotificationItem>());
        Assert.StartsWith("+5", item.txt_value.text);
        Assert.Equal(pservice.Player.Gems.ToString(), values.gems.count.text);
        pservice.getGold(StaticValues.maxgold, false);
        Assert.Equal("MAX", values.gold.count.text);
        pservice.getValue(VALUE_TYPE.XP, LevelCalculator.getExpForLevelUp(pservice.Player.Level), false);
        Assert.Equal(pservice.Player.Level.ToString(), values.level.text);
        Assert.Equal("0/" + LevelCalculator.getExpForLevelUp(pservice.Player.Level), values.xp.text);
        pservice.getValue(VALUE_TYPE.POKAL, 30, false);
        pservice.getValue(VALUE_TYPE.CROWN, 2, false);
        Assert.Equal(pservice.Player.Pokal.ToString(), values.pokal.count.text);
        Assert.Equal("2", values.crowns.text);
    }

    [Fact]
    public void settings_statistics_and_plain_popups_show_and_answer()
    {
        var pservice = boot();
        GameScene.tap("settings");
        var setting = active<SettingPopUp>();
        Assert.Equal(pservice.Player.Name, setting.playername.text);
        Assert.Equal("Sound On", setting.soundbutton.text.text);
        setting.soundbutton.startAction();
        Assert.False(pservice.Player.SoundOn);
        Assert.Equal("Sound Off", setting.soundbutton.text.text);
        GameScene.tap("statistics");
        Assert.Contains(": " + pservice.Player.OpenChestCount, active<StatisticPopUp>().openedchests.text);
        var service = GameScene.service<Assets._Scripts.Services.PopUp.PopUpPanelService>();
        GameScene.tap("news");
        GameScene.publish(new ShowMaintenancePanel());
        GameScene.publish(new ShowPlayerVersion21PopUp());
        Assert.True(service.panel_news.isShowed && service.panel_maintenance.isShowed && service.panel_playerversion21info.isShowed);
        GameScene.publish(new HidePopUpNews());
        Assert.False(service.panel_news.gameObject.activeSelf);
    }

    [Fact]
    public void chest_previews_are_filled_from_what_they_receive()
    {
        var pservice = boot();
        var fortune = Chest.create(CHEST_TYPE.FORTUNE, 1);
        var preview = pservice.getFortuneChestCards();
        GameScene.publish(new ShowFortunePreviewPanel(preview, fortune));
        var popup = active<FortunePreviewPopUp>();
        Assert.Equal(preview.Count, popup.pooling.Count(v => v.gameObject.activeSelf));
        Assert.Equal(EnumToStringConverter.ToString(CHEST_TYPE.FORTUNE, true), popup.chestname.text);
        var chest = Chest.create(CHEST_TYPE.TOURNEMENT500_1ST, 1);
        GameScene.publish(new ShowTournementPreviewPanel(chest));
        var tournament = active<TournamentPreviewPopUp>();
        Assert.Equal("x" + chest.getCardCount(), tournament.cards.text);
        Assert.Equal(EnumToStringConverter.ToString(CHEST_TYPE.TOURNEMENT500_1ST, true), tournament.chestname.text);
    }

    [Fact]
    public void the_hundredth_opened_chest_asks_for_a_rating()
    {
        var pservice = boot();
        pservice.Player.OpenChestCount = 99;
        GameScene.publish(new PlayerGetCards(new List<Assets._Scripts.Entities.Cards.ChestCard>()));
        Assert.False(published<ShowRateAppPanel>());
        pservice.Player.OpenChestCount = 100;
        GameScene.publish(new PlayerGetCards(new List<Assets._Scripts.Entities.Cards.ChestCard>()));
        Assert.True(active<RateAppPopUp>().isShowed);
    }

    [Fact]
    public void the_first_screen_is_the_main_view_with_its_first_panel_and_hidden_panels_answer_when_shown()
    {
        boot();
        var panels = GameScene.service<PanelControllerService>();
        Assert.Equal((true, false, false), (panels.mainview.activeSelf, panels.upgradecardview.activeSelf, panels.chestopeningview.activeSelf));
        Assert.Equal(new[] { panels.panel_battle }, all<IMainViewPanel>().Where(p => p.gameObject.activeSelf));
        Assert.DoesNotContain(all<PopUpPanel>(), p => p.gameObject.activeSelf);
        Assert.False(GameScene.view<SpinnerPanel>().gameObject.activeSelf || GameScene.service<ArenaOverViewController>().scroller.gameObject.activeSelf);
        Assert.Equal(MAIN_MENU_TYPE.BATTLE, all<MenuItem>().Single(i => i.selected.activeSelf).type);
        GameScene.tap("menu_EVENTS");
        ((PanelEvents)panels.panel_events).reloadbutton.startAction();
        Assert.True(published<Assets._Scripts.Events.Tournaments.ReloadTournament>());
    }

    [Fact]
    public void close_buttons_hide_the_spinner_the_arena_overview_and_each_popup()
    {
        var pservice = boot();
        var shows = new (Action show, string close)[]
        {
            (() => GameScene.tap("settings"), "setting_close"), (() => GameScene.tap("statistics"), "statistic_close"),
            (() => GameScene.publish(new ShowCloseAppPanel()), "closeapp_close"), (() => GameScene.tap("quests"), "quest_close"),
            (() => GameScene.tap("cinema"), "cinema_close"), (() => GameScene.tap("news"), "news_close"), (() => GameScene.tap("prestige"), "prestige_close"),
            (() => GameScene.publish(new Assets._Scripts.Events.Messages.ShowSimpleMessagePanel(new Message(new Assets._Scripts.Server.Messages.MessageDto { Title = "t", Text = "x" }))), "simplemessage_close"),
            (() => GameScene.publish(new ShowTournementPreviewPanel(Chest.create(CHEST_TYPE.TOURNEMENT500_1ST, 1))), "tournementpreview_close"),
            (() => GameScene.publish(new ShowLanguagePanel()), "languages_close"), (() => GameScene.publish(new ShowPlayerVersion21PopUp()), "playerversion21info_close"),
            (() => GameScene.publish(new ShowFortunePreviewPanel(pservice.getFortuneChestCards(), Chest.create(CHEST_TYPE.FORTUNE, 1))), "fortune_preview_close"),
            (() => GameScene.publish(new ShowFriendViewPanel(new Assets._Scripts.Server.Models.Friends.FriendDto())), "friendview_close"),
            (() => { GameScene.tap("menu_SOCIAL"); GameScene.tap("addfriend"); }, "addfriends_close"), (() => GameScene.tap("renameuser"), "renameuser_close"),
        };
        foreach (var (show, close) in shows)
        {
            show();
            var popup = all<PopUpPanel>().Single(p => p.gameObject.activeSelf);
            GameScene.tap(close);
            Assert.False(popup.gameObject.activeSelf || popup.isShowed, close);
        }
        var spinner = GameScene.view<SpinnerPanel>();
        GameScene.publish(new SpinnSpinner(true));
        GameScene.tap("spinbutton");
        Assert.False(spinner.closebutton.activeInHierarchy);
        GameScene.run(2);
        GameScene.tap("spinner_close");
        Assert.False(spinner.gameObject.activeSelf);
        var overview = GameScene.service<ArenaOverViewController>().scroller.gameObject;
        GameScene.tap(GameScene.view<ArenaField>().gameObject.GetComponentInChildren<InvokeEventButton>().name);
        Assert.True(overview.activeSelf);
        GameScene.tap("arenaoverview_close");
        Assert.False(overview.activeSelf);
    }

    [Fact]
    public void menu_items_select_themselves_and_switch_main_panel_and_views()
    {
        boot();
        var panels = GameScene.service<PanelControllerService>();
        foreach (var type in Enum.GetValues<MAIN_MENU_TYPE>())
        {
            GameScene.tap("menu_" + type);
            Assert.Equal(type, all<MenuItem>().Single(i => i.selected.activeSelf).type);
            Assert.Equal("panel_" + type.ToString().ToLower(), all<IMainViewPanel>().Single(p => p.gameObject.activeSelf).name);
            Assert.Equal("menu_swipe", sounds().Last());
        }
        Assert.Single(GameFixture.all<Assets._Scripts.Events.Friends.ShowFriendsPanel>());
        GameScene.publish(new ShowUpgradeCardView());
        Assert.True(panels.upgradecardview.activeSelf);
        Assert.False(panels.mainview.activeSelf || panels.chestopeningview.activeSelf);
        GameScene.publish(new ShowChestOpeningView());
        GameScene.publish(new ShowMainView());
        Assert.True(panels.mainview.activeSelf);
        Assert.False(panels.chestopeningview.activeSelf);
    }

    [Fact]
    public void invoke_event_button_clicks_writes_greys_and_loads()
    {
        boot();
        var button = make<InvokeEventButton>();
        int clicks = 0;
        button.events.AddListener(() => clicks++);
        button.startAction();
        Assert.Equal((1, "buttonclick"), (clicks, sounds().Last()));
        button.setloading();
        button.startAction();
        Assert.Equal((1, TextMeshImage.loading), (clicks, button.text.text));
        Assert.Equal(MaterialService.Gray, button.background.material);
        button.setloadingend("Go");
        button.startAction();
        Assert.Equal((2, "Go"), (clicks, button.text.text));
        Assert.Null(button.background.material);
        var grouped = make<InvokeEventButton>();
        grouped.gameObject.AddComponent<CanvasGroup>();
        grouped.setClickable(false, true);
        Assert.Equal(0.5f, grouped.GetComponent<CanvasGroup>().alpha);
    }

    [Fact]
    public void button_text_on_a_button_without_text_logs_its_error()
    {
        boot();
        var button = make<InvokeEventButton>();
        button.text = null;
        var output = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { button.setButtonText("x"); } finally { Console.SetOut(output); }
        Assert.Contains("[Error] Versucht einen ButtonText zu setzen ohne Text", log.ToString());
    }

    [Fact]
    public void sounds_play_for_the_events_heard_and_trigger_sound_mutes_them()
    {
        boot();
        var card = GameScene.service<CardService>().Cards.Values.First();
        GameScene.publish(new ButtonClick());
        GameScene.publish(new PlayChestOpenSound(CHEST_TYPE.KINGCHEST));
        GameScene.publish(new PlayGetValueSound(VALUE_TYPE.XP));
        GameScene.publish(new Assets._Scripts.Events.Cards.GetCardFromChest(card));
        Assert.Equal(new[] { "buttonclick", "kings_chest", "get_xp", card.Rarity.ToString().ToLower() }, sounds().TakeLast(4));
        GameScene.publish(new TriggerSound());
        int count = sounds().Count;
        GameScene.publish(new ButtonClick());
        Assert.Equal(count, sounds().Count);
        GameScene.publish(new TriggerSound());
        GameScene.publish(new ButtonClick());
        Assert.Equal(count + 1, sounds().Count);
    }

    [Fact]
    public void texts_come_from_the_shipped_terms_and_the_language_panel_chooses_one()
    {
        boot();
        Assert.Equal("Sound", ScriptLocalization.Utils.sfx);
        GameScene.publish(new ShowLanguagePanel());
        var panel = active<LanguagePopUp>();
        var item = panel.pooling.Single();
        Assert.Equal(("English", true), (item.languagename.text, item.selected.activeSelf));
        item.button.startAction();
        Assert.Equal("English", LocalizationManager.CurrentLanguage);
        Assert.False(panel.isShowed);
    }

    [Fact]
    public void log_panel_shows_lines_and_its_cheats_work()
    {
        var pservice = boot();
        var logger = GameScene.service<LoggerService>();
        GameScene.publish(new ShowLog("first"));
        GameScene.publish(new ShowLog("second"));
        Assert.EndsWith("first \nsecond", logger.logtext.text);
        long gems = pservice.Player.Gems, pokal = pservice.Player.Pokal;
        logger.getGems();
        logger.addpokal();
        logger.addpokal();
        logger.decreasepokal();
        Assert.Equal((gems + 10000, pokal + 100), (pservice.Player.Gems, pservice.Player.Pokal));
        logger.getallCards();
        Assert.All(GameScene.service<CardService>().Cards.Values, c => Assert.True(c.Pcard.Amount >= 1000));
        logger.finishallquests();
        Assert.True(published<QuestIsReady>());
        Assert.All(pservice.Player.Quests, q => Assert.True(q.isReady()));
        logger.showRatePanel();
        Assert.True(active<RateAppPopUp>().isShowed);
    }

    [Fact]
    public void small_parts_type_scale_and_keep_animator_bools()
    {
        boot();
        var keyboard = new GameObject("keyboard");
        keyboard.SetActive(false);
        foreach (var value in new[] { "a", "b" })
        {
            var key = make<InvokeEventButton>(value, keyboard.transform).gameObject;
            ((UIKeyBoardKey)GameScene.add(key, typeof(UIKeyBoardKey))).value = value;
        }
        var board = keyboard.AddComponent<UIKeyBoard>();
        var typed = "";
        board.OnKeyPressed += k => typed += k;
        keyboard.SetActive(true);
        foreach (var key in keyboard.GetComponentsInChildren<InvokeEventButton>().Reverse()) key.startAction();
        Assert.Equal("ba", typed);
        var scaler = GameScene.view<CanvasScaleActiver>().scaler;
        Assert.Equal((true, 0f), (scaler.enabled, scaler.matchWidthOrHeight));
        (Screen.width, Screen.height) = (1920, 1080);
        try { Assert.Equal(1f, make<CanvasScaleActiver>().scaler.matchWidthOrHeight); }
        finally { (Screen.width, Screen.height) = (1080, 1920); }
        var animated = new GameObject("animated");
        animated.SetActive(false);
        var animator = animated.AddComponent<Animator>();
        var saver = animated.AddComponent<AnimatorBoolSaver>();
        animated.SetActive(true);
        animated.SetActive(false);
        saver.SetBool("jump", true);
        animator.SetBool("jump", false);
        animated.SetActive(true);
        Assert.True(animator.GetBool("jump"));
        var lerp = make<LerpAnimation>();
        lerp.transform.localPosition = new Vector3(10, 5, 0);
        lerp.animationEnd();
        GameScene.run(1);
        Assert.Equal(Vector3.zero, lerp.transform.localPosition);
    }

    [Fact]
    public void load_scene_waits_for_space_and_demo_menus_load_scenes_by_name()
    {
        boot();
        SceneManager.LoadScene("Loader");
        var loader = make<LoadScene>();
        var text = loader.GetComponentsInChildren<UnityEngine.UI.Text>(true).Single();
        Assert.Equal("LOADING...", text.text);
        GameScene.run(2);
        Assert.Equal(("PRESS SPACE TO CONTINUE", 1f), (text.text, loader.GetComponentsInChildren<UnityEngine.UI.Slider>(true).Single().value));
        Assert.Equal("Loader", SceneManager.GetActiveScene().name);
        Input.keysDown.Add(KeyCode.Space);
        GameScene.run(0.1f);
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
        make<EnhancedScrollerDemos.MainMenu.MainMenu>().SceneButton_OnClick("Selection");
        Assert.Equal("Selection", SceneManager.GetActiveScene().name);
        make<EnhancedScrollerDemos.MainMenu.ReturnToMainMenu>().ReturnToMainMenuButton_OnClick();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }
}
