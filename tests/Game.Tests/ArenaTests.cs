using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Events.PanelController;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Events.Prestige;
using Assets._Scripts.Events.SaveGame;
using Assets._Scripts.Events.StartUp;
using Assets._Scripts.Events.User;
using Assets._Scripts.ScrollController;
using Assets._Scripts.Services.Log;
using Assets._Scripts.Services.Prestige;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.UI.ArenaView;
using UnityEngine;
using static Game.Tests.GameFixture;

namespace Game.Tests;

[Collection("game")]
public class ArenaTests
{
    static string shownArena() => GameScene.view<ArenaField>().transform.Cast<Transform>().Single().gameObject.name;

    [Fact]
    public void trophies_move_the_player_into_and_out_of_arenas()
    {
        var pservice = boot();
        Assert.Equal("Arena0(Clone)", shownArena());
        GameScene.publish(new PlayerGetValue(VALUE_TYPE.POKAL, 300, true));
        Assert.Equal(1, last<PlayerEnterNewArena>()._arena.getArenaId());
        Assert.Equal(1, pservice.getPlayerArena().getArenaId());
        Assert.Equal("Arena1(Clone)", shownArena());
        Assert.Contains("Arena1", sounds().Last());

        GameScene.publish(new PlayerRemoveValue(VALUE_TYPE.POKAL, 1));
        Assert.Equal(1, last<PlayerLeaveArena>()._arena.getArenaId());
        Assert.Equal("Arena0(Clone)", shownArena());
    }

    [Fact]
    public void losing_trophies_moves_the_player_down_one_or_two_arenas()
    {
        var pservice = boot();
        pservice.getPokal(950, false);
        Assert.Equal(3, pservice.getPlayerArena().getArenaId());
        GameScene.service<LoggerService>().decreasepokal();
        Assert.Equal(2, pservice.getPlayerArena().getArenaId());
        GameScene.publish(new PlayerRemoveValue(VALUE_TYPE.POKAL, 600));
        Assert.Equal(0, pservice.getPlayerArena().getArenaId());
        Assert.Equal("Arena0(Clone)", shownArena());
    }

    [Fact]
    public void trophies_are_less_per_prestige_and_at_least_one()
    {
        var player = boot().Player;
        player.Prestige = 3;
        GameScene.publish(new PlayerGetValue(VALUE_TYPE.POKAL, 10, false));
        Assert.Equal(7, player.Pokal);
        GameScene.publish(new PlayerGetValue(VALUE_TYPE.POKAL, 2, false));
        Assert.Equal(8, player.Pokal);
    }

    [Fact]
    public void clicking_the_arena_shows_the_overview_of_arenas_seasons_and_their_cards()
    {
        boot();
        GameScene.view<ArenaField>().gameObject.GetComponentInChildren<InvokeEventButton>().startAction();
        var controller = GameScene.service<ArenaOverViewController>();
        Assert.True(controller.scroller.gameObject.activeSelf);
        var items = controller.scroller.ActiveCellViews.Cast<ArenaOverviewItem>().ToList();
        var leagues = GameScene.service<LeagueService>().Data_arena;
        Assert.Equal(leagues.Count, items.Count);

        var season = items[0];
        Assert.Equal(leagues.Last().getLeagueString(), season.title.text);
        Assert.True(season.seasonicon.image.gameObject.activeSelf);
        var camp = items.Last();
        Assert.True(camp.currentarena.activeSelf);
        Assert.False(camp.seasonicon.image.gameObject.activeSelf);
        var cards = GameScene.service<CardService>().getCardsInArena(0);
        Assert.Equal(cards.Count, camp.cardrows.Sum(r => r.cardviews.Count(v => v.gameObject.activeSelf)));
    }

    [Fact]
    public void the_overview_marks_only_the_players_own_arena_or_season()
    {
        foreach (var trophies in new[] { 300, 4200 })
        {
            boot().Player.Pokal = trophies;
            GameScene.publish(new SaveGameManuell());
            var league = boot(keepSave: true).getPlayerArena();
            GameScene.publish(new ShowArenaOverview());
            var items = GameScene.service<ArenaOverViewController>().scroller.ActiveCellViews.Cast<ArenaOverviewItem>();
            Assert.Equal(league.getLeagueString(), Assert.Single(items, i => i.currentarena.activeSelf).title.text);
        }
    }

    static void maxCards(int count)
    {
        foreach (var card in GameScene.service<CardService>().Cards.Values.Take(count).ToList())
            own(card.Id, 0, card.MaxLevel);
    }

    [Fact]
    public void prestige_panel_shows_what_is_needed_and_refuses_until_met()
    {
        var player = boot().Player;
        int trophies = GameScene.service<LeagueService>().getAllSeasons()[0].PokalCountToEnter;
        GameScene.tap("prestige");
        var panel = GameScene.service<PrestigeService>().prestige_panel;
        Assert.True(panel.isShowed);
        Assert.Equal("0/" + trophies, panel.trophies.text);
        Assert.Equal("0/7", panel.cards.text);

        panel.prestigebutton.startAction();
        Assert.Equal(INFO_MESSAGE_TYPE.YOUNEEDMORTROPHIES, last<ShowInfoMessage>().message);
        player.Pokal = trophies;
        maxCards(6);
        GameScene.publish(new GoPrestige());
        Assert.Equal(INFO_MESSAGE_TYPE.UPGRADEMORECARDS, last<ShowInfoMessage>().message);
        Assert.Equal(0, (int)player.Prestige);
    }

    [Fact]
    public void prestige_resets_the_player_into_the_first_arena()
    {
        var pservice = boot();
        var player = pservice.Player;
        GameScene.publish(new PlayerGetValue(VALUE_TYPE.POKAL, GameScene.service<LeagueService>().getAllSeasons()[0].PokalCountToEnter, false));
        maxCards(7);
        player.Gold = 500;
        player.Crowns = 3;
        GameScene.publish(new GoPrestige());

        Assert.Equal(1, (int)player.Prestige);
        Assert.Equal((0L, 0L, 0L), (player.Pokal, player.Gold, player.Crowns));
        Assert.Empty(player.Cards);
        Assert.Null(GameScene.service<CardService>().getCardByID(1).Pcard);
        Assert.Equal(3, player.Quests.Count);
        Assert.Same(player, last<SetupGoPrestigeView>().player);
        Assert.Equal(0, pservice.getPlayerArena().getArenaId());
        Assert.Equal("Arena0(Clone)", shownArena());
        GameScene.publish(new ShowArenaOverview());
        var items = GameScene.service<ArenaOverViewController>().scroller.ActiveCellViews.Cast<ArenaOverviewItem>();
        Assert.All(items, i => Assert.Contains(i.arenaPrefabParent.Cast<Transform>(), t => t.gameObject.activeInHierarchy));
    }
}
