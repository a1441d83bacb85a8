using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Tournaments;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Events.User;
using Assets._Scripts.Events.Tournaments;
using Assets._Scripts.ScrollController;
using Assets._Scripts.Server.Events;
using Assets._Scripts.Services.PanelController;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.UI.MainPanelViews;
using Assets._Scripts.UI.Tournaments;
using static Game.Tests.GameFixture;

namespace Game.Tests;

// The server stand-in's tournament: card 1, joining costs 10 gems, members Anna 40, Ben 25, Carla 8, Dario 3 cards.
[Collection("game")]
public class TournamentTests
{
    static PanelEvents panel => GameScene.view<PanelEvents>();
    static List<TournamentMemberItemView> cells => GameScene.view<TournamentMemberController>().scroller.ActiveCellViews.Cast<TournamentMemberItemView>().ToList();

    // A player the server has not seen yet, so no earlier test has joined with it.
    static PlayerService bootNew(int gems)
    {
        var pservice = bootNewUser();
        pservice.Player.Gems = gems;
        return pservice;
    }

    static TournamentCard load(object evt)
    {
        var before = last<NewTournament>();
        GameScene.publish(evt);
        Assert.True(GameScene.until(() => last<NewTournament>() != before));
        return (TournamentCard)last<NewTournament>().tournament;
    }

    static TournamentCard joined()
    {
        var t = load(new ShowTournamentPanel());
        panel.joinbutton.events.Invoke();
        Assert.True(GameScene.until(() => last<NewTournament>().tournament != t));
        return (TournamentCard)last<NewTournament>().tournament;
    }

    [Fact]
    public void show_panel_loads_the_tournament_and_lists_its_members()
    {
        bootNew(0);
        GameScene.tap("menu_EVENTS");
        Assert.True(GameScene.until(() => published<NewTournament>()));
        var t = (TournamentCard)last<NewTournament>().tournament;
        Assert.Same(GameScene.service<PanelControllerService>().panel_events, panel);
        Assert.Equal(TOURNAMENT_STATE_TYPE.ACTIVE, t.TournamentState);
        Assert.Equal(1, t.Playcard.Id);
        Assert.Null(t.Myselfmember);
        Assert.Equal((VALUE_TYPE.GEMS, 10L), (t.Joincost.Type, (long)t.Joincost.Value));
        Assert.Equal(ONLINE_PANEL_STATE.LOADED, panel.state);
        Assert.True(panel.tournamentview.activeSelf);
        Assert.True(panel.joinbutton.gameObject.activeSelf);
        Assert.StartsWith("Time left: 2d", panel.bottominfo.text);
        Assert.Equal(t.Tournamentmember.Count, cells.Count);
        Assert.Equal(new[] { "Anna", "Ben", "Carla" }, cells.Take(3).Select(c => c.tname.text));
        Assert.Equal(new[] { "1", "2", "3" }, cells.Take(3).Select(c => c.ranking.text));
        Assert.Equal(new[] { 100, 50, 50, 20 }, t.Tournamentmember.Take(4).Select(m => m.Reward.Reward));
    }

    [Fact]
    public void join_button_pays_once_and_reloads_with_me_ranked()
    {
        var pservice = bootNew(25);
        var t = joined();
        Assert.True(published<JoinTournamentSuccess>());
        Assert.Equal(15, pservice.Player.Gems);
        Assert.Equal(0, t.Myselfmember.Tournamentcount);
        Assert.Equal(t.Tournamentmember.Count, t.Myselfmember.Rankingcount);
        Assert.Same(t.Myselfmember, t.Tournamentmember.Last());
        Assert.True(cells.Last().selfbackground.activeSelf);
        Assert.False(panel.joinbutton.gameObject.activeSelf);
        Assert.True(panel.sendcardsbutton.gameObject.activeSelf);
    }

    [Fact]
    public void join_refused_by_the_server_gives_the_cost_back()
    {
        var pservice = bootNew(25);
        var stale = load(new ShowTournamentPanel());
        joined();
        GameScene.publish(new JoinTournament(stale));
        Assert.True(GameScene.until(() => published<JoinTournamentFailed>()));
        Assert.Equal(15, pservice.Player.Gems);
    }

    [Fact]
    public void join_with_too_few_gems_does_not_join()
    {
        var pservice = bootNew(9);
        var t = load(new ShowTournamentPanel());
        GameScene.publish(new JoinTournament(t));
        Assert.Equal(INFO_MESSAGE_TYPE.NOT_ENOUGH_GEMS, last<ShowInfoMessage>().message);
        Assert.Equal(9, pservice.Player.Gems);
        Assert.False(published<JoinTournamentSuccess>() || published<JoinTournamentFailed>());
    }

    [Fact]
    public void send_cards_moves_them_from_my_card_to_my_count()
    {
        bootNew(10);
        var t = joined();
        t.Playcard.Pcard = new PlayerCard(1, 10, 1);
        GameScene.publish(new ShowSendCardsToTournament(t));
        Assert.True(panel.sendcardspanel.activeSelf);
        Assert.Equal("10", panel.sendcardsavailable.text);
        GameScene.publish(new SendCardsToTournament(t, 6));
        Assert.Equal(4, t.Playcard.Pcard.Amount);
        Assert.Equal("6", panel.mycount.text);
        var mine = cells.Single(c => c.selfbackground.activeSelf);
        Assert.Equal("6", mine.count.text);
        Assert.Equal("Calculating the new ranking...", mine.ranking.text);
        Assert.True(GameScene.until(() => published<SendCardToTournamentSuccess>()));
        GameScene.publish(new CloseSendCardsToTournament(t));
        Assert.False(panel.sendcardspanel.activeSelf);
        var reloaded = load(new ReloadTournament());
        Assert.Equal(6, reloaded.Myselfmember.Tournamentcount);
        Assert.Equal(4, reloaded.Myselfmember.Rankingcount);
    }

    [Fact]
    public void send_cards_failing_gives_them_back()
    {
        bootNew(10);
        var t = joined();
        t.Playcard.Pcard = new PlayerCard(1, 10, 1);
        Environment.SetEnvironmentVariable("GAME_ONLINE", "0");
        try { GameScene.publish(new SendCardsToTournament(t, 6)); }
        finally { Environment.SetEnvironmentVariable("GAME_ONLINE", null); }
        Assert.True(published<SendCardToTournamentFailed>());
        Assert.Equal(10, t.Playcard.Pcard.Amount);
        Assert.Equal(0, t.Myselfmember.Tournamentcount);
        Assert.Equal(t.Myselfmember.Rankingcount.ToString(), cells.Single(c => c.selfbackground.activeSelf).ranking.text);
    }

    [Fact]
    public void time_tick_ends_an_active_tournament()
    {
        bootNew(10);
        var t = load(new ShowTournamentPanel());
        t.Currenttime = t.End - 1;
        GameScene.run(1.1f, 0.25f);
        Assert.Equal(TOURNAMENT_STATE_TYPE.ENDED, t.TournamentState);
        Assert.Equal("Tournament ended", panel.bottominfo.text);
        Assert.False(panel.joinbutton.gameObject.activeSelf);
    }

    [Fact]
    public void time_tick_reloads_a_coming_tournament_when_it_starts()
    {
        bootNew(10);
        var t = load(new ShowTournamentPanel());
        t.TournamentState = TOURNAMENT_STATE_TYPE.COMING;
        t.Currenttime = t.Start - 1;
        GameScene.run(1.1f, 0.25f);
        Assert.Same(t, last<NewTournament>().tournament);
        GameScene.run(2, 0.25f);
        Assert.True(published<ReloadTournament>());
        Assert.True(GameScene.until(() => last<NewTournament>().tournament != t));
        Assert.Equal(TOURNAMENT_STATE_TYPE.ACTIVE, last<NewTournament>().tournament.TournamentState);
    }

    [Fact]
    public void offline_the_panel_shows_failed_to_load()
    {
        bootNew(0);
        Environment.SetEnvironmentVariable("GAME_ONLINE", "0");
        try { GameScene.publish(new ShowTournamentPanel()); }
        finally { Environment.SetEnvironmentVariable("GAME_ONLINE", null); }
        Assert.True(published<TournamentLoadedFailed>());
        Assert.Equal(ONLINE_PANEL_STATE.FAILEDTOLOAD, panel.state);
        Assert.True(panel.failedview.activeSelf);
        Assert.False(panel.tournamentview.activeSelf);
    }

    [Fact]
    public void not_logged_in_the_tournament_fails_to_load()
    {
        bootNew(0);
        OnlineService.isLogin = false;
        GameScene.publish(new ShowTournamentPanel());
        Assert.True(published<TournamentLoadedFailed>());
        Assert.Equal(ONLINE_PANEL_STATE.FAILEDTOLOAD, panel.state);
    }
}
