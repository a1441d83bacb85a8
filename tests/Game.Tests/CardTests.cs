using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Cards;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Events.Sound;
using Assets._Scripts.Events.UpgradeView;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.Utils;
using Assets._Scripts.UI.Cards;
using Assets._Scripts.UI.PopUp;
using static Game.Tests.GameFixture;

namespace Game.Tests;

[Collection("game")]
public class CardTests
{
    static List<PlayCard> deck() =>
        UnityEngine.Object.FindObjectsOfType<DeckCardView>().Select(v => v.card).ToList();

    [Fact]
    public void deck_shows_every_card_found_ones_first_in_each_sort()
    {
        boot();
        var cards = GameScene.service<CardService>().Cards.Values;
        own(cards.Last().Id, 1, 1);
        GameScene.publish(new UpdateDeckCards());
        Assert.Equal(cards.Count, deck().Count);
        Assert.Equal(cards.Last(), deck()[0]);
        Assert.True(deck().Skip(1).Select(c => c.Arena).SequenceEqual(deck().Skip(1).Select(c => c.Arena).Order()));

        GameScene.tap("menu_CARDS");
        GameScene.tap("sort_ELIXIR");
        Assert.True(deck().Skip(1).Select(c => c.Elixir).SequenceEqual(deck().Skip(1).Select(c => c.Elixir).Order()));
        GameScene.tap("sort_RARITY");
        Assert.True(deck().Skip(1).Select(c => c.Rarity).SequenceEqual(deck().Skip(1).Select(c => c.Rarity).Order()));
        Assert.Equal(cards.Last(), deck()[0]);
    }

    [Fact]
    public void clicking_a_deck_card_shows_its_info_with_attributes()
    {
        boot();
        var card = own(1, 1, 1);
        GameScene.publish(new UpdateDeckCards());
        UnityEngine.Object.FindObjectsOfType<DeckCardView>().First(v => v.card == card).startAction();
        var popup = GameScene.view<CardInfoPopUp>();
        Assert.True(popup.isShowed);
        Assert.Equal(card.getName(), popup.cardname.text);
        var shown = popup.attributeviews.Where(v => v.gameObject.activeSelf).ToList();
        Assert.Equal(card.Attributes.Count(a => a.isVisible), shown.Count);
        Assert.Equal(card.Attributes[0].getValueAsString(), shown[0].attributevalue.text);
        GameScene.tap("cardinfo_close");
        Assert.False(popup.isShowed);
        UnityEngine.Object.FindObjectsOfType<DeckCardView>().First(v => v.card.Pcard == null).startAction();
        Assert.True(popup.gameObject.activeSelf);
        Assert.False(popup.sliderview.gameObject.activeInHierarchy);
    }

    [Fact]
    public void upgrade_takes_cards_and_gold_gives_xp_and_shows_the_changes()
    {
        var player = boot().Player;
        var card = own(1, 5, 1);
        player.Gold = 100;
        player.Xp = LevelCalculator.getExpForLevelUp(1) - 1;
        GameScene.publish(new ShowPopUpCardInfo(card));
        GameScene.view<CardInfoPopUp>().upgradebutton.startAction();

        Assert.Equal(2, (int)card.Pcard.Level);
        Assert.Equal(3, card.Pcard.Amount);
        Assert.Equal(95, player.Gold);
        Assert.Equal(2, player.Level);
        Assert.Equal(card.GainedExpForUpgrade[1] - 1, player.Xp);
        var view = GameScene.service<UpgradeCardController>();
        Assert.True(view.upgradepanel.activeSelf);
        GameScene.run(3);
        var items = UnityEngine.Object.FindObjectsOfType<CardAttributeItemView>().Where(v => v.transform.parent == view.attributeitem.transform.parent).ToList();
        Assert.Equal(2, items.Count);
        Assert.Contains("+", items[0].attributevalue.text);
        Assert.True(published<PlayShowAttributeItemSound>());

        var freeze = own(32, 2, 1); // its upgrade takes all its cards; the freeze gains 0.3 s
        player.Gold = 100000;
        GameScene.publish(new SetupUpgradeCard(freeze));
        GameScene.run(3);
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<CardAttributeItemView>(), v => v.attributevalue.text == "4.3sec <color=#00ff00>+0.3sec</color>");
    }

    [Fact]
    public void upgrade_without_gold_or_cards_or_at_max_level_changes_nothing()
    {
        var player = boot().Player;
        var card = own(1, 5, 1);
        player.Gold = 4;
        GameScene.publish(new SetupUpgradeCard(card));
        Assert.Equal(INFO_MESSAGE_TYPE.NOT_ENOUGH_GOLD, last<ShowInfoMessage>().message);
        Assert.Equal((1, 5, 4L), ((int)card.Pcard.Level, card.Pcard.Amount, player.Gold));
        Assert.False(GameScene.service<UpgradeCardController>().upgradepanel.activeSelf);

        player.Gold = 1000000;
        var few = own(2, 1, 1);
        var max = own(3, 5000, card.MaxLevel);
        GameScene.publish(new SetupUpgradeCard(few));
        GameScene.publish(new SetupUpgradeCard(max));
        Assert.Equal((1, 1), ((int)few.Pcard.Level, few.Pcard.Amount));
        Assert.Equal((card.MaxLevel, 5000), ((int)max.Pcard.Level, max.Pcard.Amount));
        Assert.Equal(1000000, player.Gold);
    }

    [Fact]
    public void selling_maxed_cards_keeps_the_max_and_pays_for_the_rest()
    {
        var player = boot().Player;
        GameScene.tap("menu_CARDS");
        GameScene.tap("sellmaxed");
        Assert.Equal(INFO_MESSAGE_TYPE.HAVENOMAXCARD, last<ShowInfoMessage>().message);

        var icewizard = own(29, 64, 5);
        var common = own(1, 5007, 13);
        var rare = own(7, 1000, 11);
        var notmax = own(2, 7, 12);
        player.Gold = 0;
        GameScene.tap("sellmaxed");
        Assert.Equal((20, 5000, 1000, 7), (icewizard.Pcard.Amount, common.Pcard.Amount, rare.Pcard.Amount, notmax.Pcard.Amount));
        Assert.Equal(44 * 2000 + 7 * 2, player.Gold);
        Assert.StartsWith("<size=+20>88014", last<ShowInfoMessage>().message_string);
        Assert.Equal(VALUE_TYPE.GOLD, last<PlayGetValueSound>().type);
    }

    [Fact]
    public void selling_one_maxed_card_from_its_info()
    {
        var player = boot().Player;
        var card = own(29, 64, 5);
        var other = own(2, 7, 13);
        player.Gold = 0;
        GameScene.publish(new ShowPopUpCardInfo(card));
        var popup = GameScene.view<CardInfoPopUp>();
        Assert.True(popup.sellbutton.gameObject.activeSelf);
        popup.sellbutton.startAction();
        Assert.Equal(20, card.Pcard.Amount);
        Assert.Equal(7, other.Pcard.Amount);
        Assert.Equal(88000, player.Gold);
        Assert.True(popup.isShowed);
    }
}
