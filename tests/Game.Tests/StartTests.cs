using Assets._Scripts.Entities.Chests;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Online;
using Assets._Scripts.Events.Social;
using Assets._Scripts.Events.StartUp;
using Assets._Scripts.Server;
using Assets._Scripts.Services.PopUp;
using Assets._Scripts.Server.Events;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.UI.LoadingPanel;
using Assets._Scripts.Utils;
using static Game.Tests.GameFixture;

namespace Game.Tests;

[Collection("game")]
public class StartTests
{
    [Fact]
    public void new_player_signs_in_logs_in_and_gets_quests()
    {
        var pservice = boot();
        var player = pservice.Player;
        Assert.Equal(StaticValues.maxQuestAvailable, player.Quests.Count);
        Assert.NotEmpty(player.Cinemaquests);
        Assert.Equal("Player", player.Name);
        Assert.True(published<ServerLoginSuccess>());
        Assert.Equal(last<ServerLoginSuccess>().userid, player.Playerdbid);
        Assert.True(OnlineService.isLogin);
        Assert.False(UnityEngine.Object.FindObjectsOfType<LoadingOverlayView>(true).Single().gameObject.activeSelf);
    }

    [Fact]
    public void relaunch_loads_the_saved_player()
    {
        var first = boot().Player;
        first.Gold = 4321;
        GameScene.publish(new Assets._Scripts.Events.SaveGame.SaveGameManuell());
        var again = boot(keepSave: true).Player;
        Assert.Equal(4321, again.Gold);
        Assert.Equal(first.Playerdbid, again.Playerdbid);
    }

    [Fact]
    public void without_the_server_the_game_still_starts()
    {
        string dead = "http://127.0.0.1:" + freePort() + "/";
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", dead);
        CSSettings.ApiPathMaintenance = dead;
        try
        {
            var player = boot().Player;
            Assert.True(published<MaintenanceCheckFailed>());
            Assert.True(published<StartUpReady>());
            Assert.False(OnlineService.isLogin);
            Assert.Equal(0, player.Playerdbid);
            Assert.Equal(StaticValues.maxQuestAvailable, player.Quests.Count);
        }
        finally
        {
            Environment.SetEnvironmentVariable("GAME_SERVER_URL", Url);
            CSSettings.ApiPathMaintenance = Url;
        }
    }

    [Fact]
    public void maintenance_shows_the_maintenance_panel_and_skips_the_login()
    {
        int port = freePort();
        using var maintenance = startServer(port, "--maintenance");
        CSSettings.ApiPathMaintenance = "http://127.0.0.1:" + port + "/";
        try
        {
            boot();
            Assert.True(OnlineService.isMaintenance);
            Assert.True(GameScene.service<PopUpPanelService>().panel_maintenance.gameObject.activeSelf);
            Assert.False(published<LoginIntoServer>());
            Assert.True(published<StartUpReady>());
        }
        finally
        {
            CSSettings.ApiPathMaintenance = Url;
            maintenance.Kill();
        }
    }

    [Fact]
    public void failed_sign_in_gives_a_generated_name()
    {
        Environment.SetEnvironmentVariable("GAME_SOCIAL_FAIL", "1");
        try
        {
            var player = boot().Player;
            Assert.True(published<SocialLoginFailed>());
            Assert.Matches("^Player[0-9]{5}$", player.Name);
            Assert.False(player.CanRename);
            Assert.True(published<StartUpReady>());
        }
        finally
        {
            Environment.SetEnvironmentVariable("GAME_SOCIAL_FAIL", null);
        }
    }

    [Fact]
    public void chest_opener_splits_the_chest_into_its_card_count()
    {
        boot();
        var few = Chest.create(CHEST_TYPE.WOODEN, 0);
        few.Data.different_cards = 8; // more kinds of card than its 3 cards, one of them rare
        few.Data.rare = 0.34f;
        foreach (var chest in new[] { Chest.create(CHEST_TYPE.GOLD, 1), few })
        {
            var cards = ChestOpener.openChest(chest);
            var rewards = cards.Select(c => c.Rewardcard).ToList();
            Assert.Equal(chest.getCardCount(), rewards.Where(c => c.card.CardType != CARD_TYPE.GOLD && c.card.CardType != CARD_TYPE.GEMS).Sum(c => c.Value));
            Assert.Equal(chest.getGold(), rewards.Where(c => c.card.CardType == CARD_TYPE.GOLD).Sum(c => c.Value));
        }
    }
}
