using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Chests;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.LoadingPanel;
using Assets._Scripts.Server.Events;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.UI.LoadingPanel;
using Assets._Scripts.Utils;
using uFrame.Kernel;
using UnityEngine;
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
    public void chest_opener_splits_the_chest_into_its_card_count()
    {
        boot();
        var chest = Chest.create(CHEST_TYPE.GOLD, 1);
        var cards = ChestOpener.openChest(chest);
        var rewards = cards.Select(c => c.Rewardcard).ToList();
        Assert.Equal(chest.getCardCount(), rewards.Where(c => c.card.CardType != CARD_TYPE.GOLD && c.card.CardType != CARD_TYPE.GEMS).Sum(c => c.Value));
        Assert.Equal(chest.getGold(), rewards.Where(c => c.card.CardType == CARD_TYPE.GOLD).Sum(c => c.Value));
    }
}
