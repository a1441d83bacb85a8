using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Cards;
using Assets._Scripts.Events.ChestField;
using Assets._Scripts.Events.ChestOpening;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Events.Online;
using Assets._Scripts.Events.PanelController;
using Assets._Scripts.Events.Spinner;
using Assets._Scripts.Events.StrikeView;
using Assets._Scripts.Events.User;
using Assets._Scripts.Server.Events;
using Assets._Scripts.Services.ChestOpening;
using Assets._Scripts.Services.PanelController;
using Assets._Scripts.Services.Utils;
using Assets._Scripts.UI.ChestOpening;
using Assets._Scripts.UI.ChestsField;
using Assets._Scripts.UI.PopUp;
using Assets._Scripts.UI.Spinner;
using Assets._Scripts.UI.StrikeView;
using static Game.Tests.GameFixture;

namespace Game.Tests;

[Collection("game")]
public class ChestTests
{
    static ChestOpeningService opening => GameScene.service<ChestOpeningService>();
    static ChestView chestview => opening.chestview;

    static PlayerService player(long trophies, long gold, long gems)
    {
        var p = boot();
        p.Player.Gold = gold;
        p.Player.Gems = gems;
        p.getPokal(trophies, false);
        return p;
    }

    // Plays the chest as the engine and the player would: animations end, the screen is tapped, a pair's right card chosen.
    static void showCards()
    {
        GameScene.run(0.04f);
        chestview.chestcomeinend();
        opening.click();
        for (int i = 0; i < 200 && chestview.state == CHEST_OPENING_CHEST_STATE.SHOW_CARDS; i++)
        {
            foreach (var view in UnityEngine.Object.FindObjectsOfType<ChestOpeningCardView>())
            {
                if (view.Cardstate == CHEST_OPENING_CARD_STATE.FLOW_OUT) view.animationOUTend();
                else if (view.Cardstate == CHEST_OPENING_CARD_STATE.FLOW_IN) view.animationINend();
                else if (view.Cardstate == CHEST_OPENING_CARD_STATE.WAIT_FOR_CHOOSE) ((dynamic)view).cardview_right.eventbutton.startAction();
                else if (view.Cardstate == CHEST_OPENING_CARD_STATE.SHOW_CHOOSEN_CARD) ((dynamic)view).showchoosencardready();
            }
            GameScene.run(0.04f);
            opening.click();
            foreach (var field in new[] { opening.yougotfield, opening.strikefield })
                if (field.gameObject.activeSelf && field.pooling.All(v => !v.gameObject.activeSelf)) { field.go_up_end(); GameScene.run(2); }
        }
    }

    static void openAndClose()
    {
        showCards();
        opening.click();
        chestview.chestoutend();
    }

    static List<ChestCard> given => last<PlayerGetCards>().rewards;

    [Fact]
    public void gold_chest_is_paid_shown_card_by_card_and_given()
    {
        var p = player(0, 1000, 0);
        GameScene.publish(new OpenChest(CHEST_TYPE.GOLD));
        Assert.True(published<ShowChestOpeningView>());
        openAndClose();
        var rewards = given;
        Assert.Equal(rewards.Count, all<GetCardFromChest>().Count());
        Assert.Equal(rewards.Count, all<CountValue>().Count(c => c.type == VALUE_TYPE.ENDCARD));
        Assert.Equal(1000 - 300 + rewards.Where(c => c.Rewardcard.card.CardType == CARD_TYPE.GOLD).Sum(c => c.Value), p.Player.Gold);
        foreach (var card in rewards.Select(c => c.Rewardcard.card).OfType<PlayCard>())
            Assert.Equal(rewards.Where(c => c.Rewardcard.card == card).Sum(c => c.Value), p.Player.Cards[card.Id].Amount);
        Assert.Equal(CHEST_TYPE.GOLD, last<ChestOpened>().type);
        Assert.Equal(1, p.getStatisticChest(CHEST_TYPE.GOLD));
        Assert.Equal(1, p.Player.OpenChestCount);
        Assert.Equal(CHEST_OPENING_CHEST_STATE.IDLE, chestview.state);
    }

    [Fact]
    public void closing_the_chest_opening_brings_the_main_view_back()
    {
        player(0, 1000, 0);
        var panels = GameScene.service<PanelControllerService>();
        GameScene.publish(new OpenChest(CHEST_TYPE.GOLD));
        Assert.Equal((true, false), (panels.chestopeningview.activeSelf, panels.mainview.activeSelf));
        showCards();
        opening.click();
        Assert.Equal(CHEST_OPENING_CHEST_STATE.CLOSED, chestview.state);
        Assert.Equal((false, true), (panels.chestopeningview.activeSelf, panels.mainview.activeSelf));
    }

    [Fact]
    public void locked_chest_is_refused_and_nothing_paid()
    {
        var p = player(0, 0, 5000);
        GameScene.publish(new OpenChest(CHEST_TYPE.LEGENDARY));
        Assert.Equal(INFO_MESSAGE_TYPE.NOT_YET_UNLOCKED, last<ShowInfoMessage>().message);
        Assert.Equal(5000, p.Player.Gems);
        Assert.False(published<ShowChestOpeningView>());
    }

    [Fact]
    public void too_few_gems_refuse_the_chest()
    {
        var p = player(1000, 5000, 100);
        GameScene.publish(new OpenChest(CHEST_TYPE.MAGICAL));
        Assert.Equal(INFO_MESSAGE_TYPE.NOT_ENOUGH_GEMS, last<ShowInfoMessage>().message);
        Assert.Equal(100, p.Player.Gems);
        Assert.False(published<ShowChestOpeningView>());
    }

    [Fact]
    public void wooden_chest_costs_nothing()
    {
        var p = player(0, 10, 0);
        GameScene.publish(new OpenChest(CHEST_TYPE.WOODEN));
        openAndClose();
        Assert.Equal(10 + given.Where(c => c.Rewardcard.card.CardType == CARD_TYPE.GOLD).Sum(c => c.Value), p.Player.Gold);
        Assert.Equal(CHEST_TYPE.WOODEN, last<ChestOpened>().type);
    }

    [Fact]
    public void draft_chest_gives_the_chosen_card_of_each_pair()
    {
        var p = player(300, 0, 1000);
        GameScene.publish(new OpenChest(CHEST_TYPE.DRAFT));
        openAndClose();
        var pairs = given.Cast<MultiChestCard>().ToList();
        Assert.NotEmpty(pairs);
        Assert.All(pairs, pair => Assert.Same(pair.card_right, pair.Rewardcard));
        Assert.All(pairs, pair => Assert.Null(p.haveCard(((PlayCard)pair.card_left.card).Id)));
        Assert.Equal(pairs.Sum(x => x.Value), p.Player.Cards.Values.Sum(c => c.Amount));
        Assert.Equal(900, p.Player.Gems);
    }

    static StrikeYouGotCardView strikeview => opening.strikefield.pooling.Cast<StrikeYouGotCardView>().First(v => v.strikebutton.gameObject.activeSelf);

    [Fact]
    public void lightning_chest_strike_swaps_a_card_and_skip_ends_it()
    {
        player(300, 0, 1000);
        GameScene.publish(new OpenChest(CHEST_TYPE.LIGHTENING));
        showCards();
        var before = strikeview.cardimage.sprite.name;
        strikeview.strikebutton.startAction();
        Assert.True(published<ShowStrikeLightening>());
        Assert.NotEqual(before, strikeview.cardimage.sprite.name);
        var struck = last<StrikeCard>().card;
        opening.click();
        Assert.False(published<ChestOpened>());
        GameScene.tap("skipstrike");
        Assert.Equal(CHEST_TYPE.LIGHTENING, last<ChestOpened>().type);
        Assert.Contains(given, c => c.Rewardcard == struck);
    }

    [Fact]
    public void lightning_chest_has_the_arenas_strikes_then_closes_on_tap()
    {
        player(300, 0, 1000);
        GameScene.publish(new OpenChest(CHEST_TYPE.LIGHTENING));
        showCards();
        for (int i = 0; i < 3; i++) strikeview.strikebutton.startAction();
        Assert.Equal(2, all<ShowStrikeLightening>().Count());
        opening.click();
        Assert.Equal(CHEST_TYPE.LIGHTENING, last<ChestOpened>().type);
    }

    [Fact]
    public void fortune_chest_shows_its_preview_then_opens_paid()
    {
        var p = player(500, 0, 1000);
        GameScene.publish(new OpenChest(CHEST_TYPE.FORTUNE, false, true));
        var preview = GameScene.view<FortunePreviewPopUp>();
        Assert.True(preview.gameObject.activeSelf);
        var cards = p.Player.Fortune_chest_cards;
        preview.changebutton.startAction();
        Assert.NotSame(cards, p.Player.Fortune_chest_cards);
        Assert.Equal(1000, p.Player.Gems);
        var rarities = p.getFortuneChestCards().Select(c => ((PlayCard)c.Rewardcard.card).Rarity).ToList();
        preview.openbutton.startAction();
        openAndClose();
        Assert.Equal(750, p.Player.Gems);
        Assert.All(given.Select(c => c.Rewardcard.card).OfType<PlayCard>(), c => Assert.Contains(c.Rarity, rarities));
        Assert.Equal(CHEST_TYPE.FORTUNE, last<ChestOpened>().type);
    }

    [Fact]
    public void tournament_chest_in_the_field_shows_its_preview_only()
    {
        var p = player(0, 0, 100000);
        GameScene.publish(new OpenChest(CHEST_TYPE.TOURNEMENT500_1ST, false, true));
        Assert.True(GameScene.view<TournamentPreviewPopUp>().gameObject.activeSelf);
        Assert.Equal(100000, p.Player.Gems);
        Assert.False(published<ShowChestOpeningView>());
    }

    [Fact]
    public void chest_field_greys_what_cannot_be_opened_and_swipes()
    {
        player(0, 100, 0);
        var field = GameScene.view<ChestField>();
        Assert.Null(field.items[1].icon.material);
        Assert.Same(MaterialService.Gray, field.items[2].icon.material);
        field.items[2].eventbutton.startAction();
        Assert.Equal(INFO_MESSAGE_TYPE.NOT_ENOUGH_GOLD, last<ShowInfoMessage>().message);
        var first = field.items[0].name.text;
        field.swipeleft.eventbutton.startAction();
        Assert.False(published<ChestFieldSwiped>());
        field.swiperight.eventbutton.startAction();
        Assert.True(published<ChestFieldSwiped>());
        Assert.StartsWith("Giant", field.items[0].name.text);
        field.swipeleft.eventbutton.startAction();
        Assert.Equal(first, field.items[0].name.text);
    }

    [Fact]
    public void daily_free_spin_opens_a_free_chest_once_a_day()
    {
        var p = player(0, 0, 0);
        Assert.True(GameScene.until(() => published<SpinnerAvailableChanged>()));
        Assert.True(last<SpinnerAvailableChanged>().available);
        GameScene.publish(new UseDailyFreeSpinner());
        Assert.True(GameScene.until(() => published<SpinnSpinner>()));
        Assert.True(GameScene.view<SpinnerPanel>().gameObject.activeSelf);
        GameScene.view<SpinnerPanel>().spinbutton.startAction();
        GameScene.run(2);
        Assert.True(last<OpenChest>().isFree);
        openAndClose();
        Assert.Equal(last<OpenChest>().type, last<ChestOpened>().type);
        GameScene.publish(new UseDailyFreeSpinner());
        Assert.True(GameScene.until(() => last<SpinnerAvailableChanged>().available == false));
        Assert.Single(all<SpinnSpinner>());
    }

    [Fact]
    public void the_wheel_ticks_for_each_part_it_passes()
    {
        player(0, 0, 0);
        GameScene.publish(new SpinnSpinner(false));
        var panel = GameScene.view<SpinnerPanel>();
        panel.spinbutton.startAction();
        GameScene.run(2);
        int parts = (int)panel.wheel.localEulerAngles.z / (360 / panel.spinnerparts.Length);
        Assert.True(parts >= 2 * panel.spinnerparts.Length);
        Assert.Equal(parts, all<PlaySpinnTickSound>().Count());
        Assert.Equal(parts, sounds().Count(s => s == "count_cards"));
    }
}
