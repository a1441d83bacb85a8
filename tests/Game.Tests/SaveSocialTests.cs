using Analytics;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Achievements;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Events.Messages;
using Assets._Scripts.Events.Online;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Events.PushNotification;
using Assets._Scripts.Events.RateApp;
using Assets._Scripts.Events.SaveGame;
using Assets._Scripts.Events.Social;
using Assets._Scripts.Events.Sound;
using Assets._Scripts.Events.User;
using Assets._Scripts.Server.Events;
using Assets._Scripts.Services.Networking.Settings;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.Services.Utils;
using Assets._Scripts.UI.PopUp;
using Assets._Scripts.Utils;
using Assets._Scripts.Utils.ButtonTypes;
using I2.Loc;
using uFrame.Kernel;
using UnityEngine;
using static Game.Tests.GameFixture;

namespace Game.Tests;

[Collection("game")]
public class SaveSocialTests
{
    // A second player on the server who befriends the game's player and so sees what the server stores of it.
    static Func<long> watchTrophiesOnServer(long dbid)
    {
        var watcher = (long)call("v1/Player/login", new { Player = new { Playerid = "watcher-" + Guid.NewGuid() } })["Playerid"];
        call("v1/Friend/addfriend", new { Userid = watcher, Friendid = dbid.ToString() });
        return () => (long)call("v1/Friend/myfriends/" + watcher)["Friends"][0]["Trophies"];
    }

    static LokalSaveService lokal => GameScene.service<LokalSaveService>();

    [Fact]
    public void autosave_every_minute_writes_the_save_and_a_backup_the_next_start_loads()
    {
        var player = boot().Player;
        player.Gold = 777;
        GameScene.run(61, 1);
        Assert.Equal(777, lokal.Load().Gold);
        File.Delete(Directory.GetFiles(Application.persistentDataPath, "*.dat").Single());
        Assert.Equal(777, boot(keepSave: true).Player.Gold);
    }

    [Fact]
    public void damaged_save_falls_back_to_the_backup_then_to_a_new_player()
    {
        var player = boot().Player;
        player.Gold = 555;
        GameScene.publish(new SaveGameManuell());
        Assert.Equal(555, lokal.Load().Gold);
        var file = Directory.GetFiles(Application.persistentDataPath, "*.dat").Single();
        File.WriteAllText(file, "damaged");
        Assert.Equal(555, boot(keepSave: true).Player.Gold);
        var files = Directory.GetFiles(Application.persistentDataPath, "*.dat", SearchOption.AllDirectories);
        foreach (var f in files) File.WriteAllText(f, "damaged");
        var again = boot(keepSave: true).Player;
        Assert.NotEqual(555, again.Gold);
        Assert.Equal(StaticValues.maxQuestAvailable, again.Quests.Count);
        Assert.All(files, f => Assert.NotEqual("damaged", File.Exists(f) ? File.ReadAllText(f) : null));
    }

    [Fact]
    public void manual_save_stores_the_player_on_the_server()
    {
        var player = boot().Player;
        var trophies = watchTrophiesOnServer(player.Playerdbid);
        player.Pokal = 4321;
        GameScene.publish(new SaveGameManuell());
        Assert.True(GameScene.until(() => trophies() == 4321));
    }

    [Fact]
    public void save_while_offline_stays_on_the_device()
    {
        var player = boot().Player;
        var trophies = watchTrophiesOnServer(player.Playerdbid);
        player.Pokal = 99;
        Environment.SetEnvironmentVariable("GAME_ONLINE", "0");
        try
        {
            GameScene.publish(new SaveGameManuell());
            GameScene.until(() => false, 1);
        }
        finally { Environment.SetEnvironmentVariable("GAME_ONLINE", null); }
        Assert.Equal(0, trophies());
        Assert.Equal(99, lokal.Load().Pokal);
    }

    [Fact]
    public void push_token_reaches_the_player_and_the_save()
    {
        var player = boot().Player;
        Assert.Equal(OneSignal.subscriptionState.userId, player.PushNotificationtoken);
        Assert.Equal(player.PushNotificationtoken, lokal.Load().PushNotificationtoken);
    }

    [Fact]
    public void only_a_new_push_token_saves_the_game()
    {
        var player = boot().Player;
        var save = last<SaveGameManuell>();
        GameScene.publish(new PushNotificationTokenAvailable(player.PushNotificationtoken));
        Assert.Same(save, last<SaveGameManuell>());
        GameScene.publish(new PushNotificationTokenAvailable("another-device"));
        Assert.NotSame(save, last<SaveGameManuell>());
        Assert.Equal("another-device", lokal.Load().PushNotificationtoken);
    }

    [Fact]
    public void received_notification_runs_its_function()
    {
        boot();
        var spin = last<CheckHaveDailyFreeSpinn>();
        OneSignal.simulateNotificationReceived(notification("GiftRecieved"));
        Assert.True(published<AddToNewMessageCount>());
        OneSignal.simulateNotificationReceived(notification("DailyMessageAvailable"));
        Assert.NotSame(spin, last<CheckHaveDailyFreeSpinn>());
    }

    static OSNotification notification(string function) =>
        new() { payload = new() { body = "push", additionalData = new() { ["FUNCTION"] = function } } };

    [Fact]
    public void level_achievement_reaches_the_platform_but_not_from_a_debug_build()
    {
        var player = boot().Player;
        player.Level = 5;
        GameScene.publish(new APlayerLevelUp());
        Assert.Equal(new KeyValuePair<string, double>("achievementReachLevel5", 100), Social.reportedProgress.Single());
        VersionService.DEBUGBUILD = true;
        player.Level = 10;
        GameScene.publish(new APlayerLevelUp());
        Assert.Single(Social.reportedProgress);
    }

    [Fact]
    public void trophies_go_to_the_leaderboard_and_the_platform_screens_open()
    {
        var player = boot().Player;
        GameScene.publish(new PlayerGetValue(VALUE_TYPE.POKAL, 30, false));
        Assert.Equal(new KeyValuePair<string, long>("leaderboardTrophies", player.Pokal), Social.reportedScores.Last());
        GameScene.tap("menu_SOCIAL");
        GameScene.tap("social_LEADERBOARD");
        GameScene.tap("social_ACHIEVEMENTS");
        Assert.Equal(new[] { "leaderboard", "achievements" }, Social.shownUI);
    }

    [Fact]
    public void failed_sign_in_is_made_good_by_relog_social()
    {
        Environment.SetEnvironmentVariable("GAME_SOCIAL_FAIL", "1");
        PlayerService pservice;
        try { pservice = boot(); }
        finally { Environment.SetEnvironmentVariable("GAME_SOCIAL_FAIL", null); }
        Assert.True(published<SocialLoginFailed>());
        Assert.False(published<ServerLoginSuccess>());
        GameScene.publish(new RelogSocial());
        Assert.True(GameScene.until(() => published<ServerLoginSuccess>()));
        Assert.True(last<SocialLoginSuccess>().isrelog);
        Assert.Equal(Social.localUser.id, pservice.Player.Playerid);
    }

    [Fact]
    public void share_after_a_chest_sends_a_screenshot_with_the_border_and_the_download_text()
    {
        boot();
        var border = GameScene.service<ScreenShotBorderService>().shareborder;
        bool borderOnShot = false;
        EventAggregator.published += e => { if (e is PlayScreenshotSound) borderOnShot = border.activeSelf; };
        var button = GameScene.view<ShareOpenChest>();
        button.share();
        Assert.Equal("Share Chest Open", Answers.Logged.Last());
        Assert.False(button.gameObject.activeSelf);
        Assert.True(borderOnShot);
        Assert.False(border.activeSelf);
        Assert.Equal("screenshot", sounds().Last());
        var shared = NativeShare.shared.Single();
        Assert.Equal(string.Format(ScriptLocalization.Utils.bestchestsimulator, NetworkSettings.LinkForDownload), shared.Key);
        Assert.True(File.Exists(shared.Value));
        GameScene.run(3);
        Assert.Contains(Social.reportedProgress, p => p.Key == "achievementShareTheApp");
    }

    [Fact]
    public void share_from_the_news_closes_the_news_panel()
    {
        boot();
        GameScene.tap("news");
        GameScene.view<ShareOnNewsMenu>().share();
        Assert.False(GameScene.service<Assets._Scripts.Services.PopUp.PopUpPanelService>().panel_news.isShowed);
        Assert.Single(NativeShare.shared);
    }

    [Fact]
    public void failing_share_shows_sharefailed()
    {
        boot();
        Environment.SetEnvironmentVariable("GAME_SHARE_FAIL", "1");
        try { GameScene.view<ShareOnNewsMenu>().share(); }
        finally { Environment.SetEnvironmentVariable("GAME_SHARE_FAIL", null); }
        Assert.Equal(INFO_MESSAGE_TYPE.SHAREFAILED, last<ShowInfoMessage>().message);
        Assert.False(GameScene.service<ScreenShotBorderService>().shareborder.activeSelf);
        Assert.Empty(NativeShare.shared);
    }

    [Fact]
    public void social_button_opens_its_page()
    {
        boot();
        var button = GameScene.view<SocialButton>();
        button.type = SocialButton.SOCIAL_TYPE.INSTAGRAM;
        button.startAction();
        Assert.Contains("instagram", Application.openedUrls.Single());
    }

    [Fact]
    public void rate_panel_yes_opens_the_store_and_no_does_not()
    {
        boot();
        var panel = GameScene.view<RateAppPopUp>();
        GameScene.publish(new ShowRateAppPanel());
        panel.nobutton.startAction();
        Assert.False(last<RatePanelResult>().result);
        Assert.False(panel.isShowed);
        Assert.Empty(Application.openedUrls);
        GameScene.publish(new ShowRateAppPanel());
        panel.yesbutton.startAction();
        Assert.False(panel.isShowed);
        Assert.True(published<ARateApp>());
        Assert.Equal(NetworkSettings.LinkForDownload, Application.openedUrls.Single());
    }

    [Fact]
    public void back_key_asks_to_close_and_yes_quits()
    {
        boot();
        Input.keysDown.Add(KeyCode.Escape);
        GameScene.run(0.02f);
        var panel = GameScene.view<CloseAppPopUp>();
        Assert.True(panel.isShowed);
        panel.yesbutton.startAction();
        Assert.True(Application.quitRequested);
    }
}
