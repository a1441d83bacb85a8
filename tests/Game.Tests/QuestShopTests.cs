using AdsSdk;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Quests;
using Assets._Scripts.Events.Ads;
using Assets._Scripts.Events.Achievements;
using Assets._Scripts.Events.ChestOpening;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Events.Quests;
using Assets._Scripts.Events.Shop;
using Assets._Scripts.Events.User;
using Assets._Scripts.UI.PopUp;
using static Game.Tests.GameFixture;

namespace Game.Tests;

[Collection("game")]
public class QuestShopTests
{
    static string lastInfo()
    {
        var info = last<ShowInfoMessage>();
        return info.message == INFO_MESSAGE_TYPE.STRING ? info.message_string : info.message.ToString();
    }

    // The player taps the shop's button.
    static void shop(string button)
    {
        GameScene.tap("menu_SHOP");
        GameScene.tap(button);
    }

    [Fact]
    public void ready_quest_is_rewarded_from_the_quest_panel_with_xp_and_a_new_quest()
    {
        var player = boot().Player;
        player.Quests[0] = new Quest(QUEST_TYPE.COLLECT_GOLD, 100, 50);
        GameScene.publish(new PlayerGetValue(VALUE_TYPE.GOLD, 100, false));
        Assert.True(published<QuestIsReady>());
        GameScene.tap("quests");
        var panel = GameScene.view<QuestPopUp>();
        Assert.True(panel.isShowed);
        Assert.All(panel.questviews, v => Assert.True(v.gameObject.activeSelf));
        Assert.NotEmpty(panel.questviews[0].description.text);
        Assert.Equal("100/100", panel.questviews[0].slider.valuetext.text);
        Assert.True(panel.questviews[0].rewardbutton.gameObject.activeSelf);
        long xp = player.Xp;
        panel.questviews[0].rewardbutton.startAction();
        Assert.Equal(xp + 50, player.Xp);
        Assert.NotEqual(QUEST_TYPE.COLLECT_GOLD, player.Quests[0].Type);
        Assert.True(published<PlayerFinishQuest>() && published<APlayerFinishedQuest>());
        Assert.Equal(1, player.Statistic["QUEST_FINISHED"]);
    }

    [Fact]
    public void quest_not_ready_gives_nothing()
    {
        var player = boot().Player;
        var quest = player.Quests[1] = new Quest(QUEST_TYPE.COLLECT_GEMS, 10, 5);
        long xp = player.Xp;
        GameScene.publish(new GetQuestReward(quest));
        Assert.Equal(xp, player.Xp);
        Assert.Same(quest, player.Quests[1]);
        Assert.False(published<PlayerFinishQuest>());
    }

    [Fact]
    public void quests_advance_by_chests_cards_and_a_free_gold_video()
    {
        var player = boot().Player;
        player.Quests = new List<Quest> { new(QUEST_TYPE.OPEN_WOODEN_CHEST, 2, 5), new(QUEST_TYPE.WATCH_VIDEOS, 1, 50), new(QUEST_TYPE.COLLECT_COMMON_CARDS, 100, 5) };
        long gold = player.Gold;
        GameScene.publish(new ChestOpened(CHEST_TYPE.WOODEN));
        shop("freegold");
        Assert.Equal(gold + 100, player.Gold);
        var common = GameScene.service<Assets._Scripts.Services.StartUp.CardService>().getAllAvailableCardsForArenaByRarity(CARD_RARITY.COMMON).First();
        GameScene.publish(new PlayerGetCards(new() { new Assets._Scripts.Entities.Cards.SingleChestCard(common, 7) }));
        Assert.Equal(new long[] { 1, 1, 7 }, player.Quests.Select(q => q.Current));
        Assert.True(player.Quests[1].isReady());
    }

    [Fact]
    public void change_all_quests_makes_new_different_quests()
    {
        var player = boot().Player;
        var old = player.Quests.ToList();
        GameScene.tap("quests");
        GameScene.view<QuestPopUp>().changeallbutton.startAction();
        Assert.Equal(3, player.Quests.Select(q => q.Type).Distinct().Count());
        Assert.DoesNotContain(player.Quests, old.Contains);
        Assert.True(published<PlayerChangedQuest>());
    }

    [Fact]
    public void cinema_videos_advance_the_quest_and_its_reward_is_paid()
    {
        var player = boot().Player;
        var quest = player.Cinemaquests[0];
        Assert.Equal(CINEMA_REWARD_TYPE.GOLD, quest.Type);
        GameScene.tap("cinema");
        var view = GameScene.view<CinemaPopUp>().questviews[0];
        for (int i = 0; i < quest.Amount; i++) view.watchbutton.startAction();
        Assert.Equal(quest.Amount + "/" + quest.Amount, view.slider.valuetext.text);
        Assert.Equal((int)quest.Amount, player.VideoAdsShowed);
        Assert.True(published<APlayerShowedVideoAdd>());
        long gold = player.Gold;
        view.rewardbutton.startAction();
        Assert.Equal(gold + quest.Reward_amount, player.Gold);
        Assert.NotSame(quest, player.Cinemaquests[0]);
        Assert.Equal(CINEMA_REWARD_TYPE.GOLD, player.Cinemaquests[0].Type);
        Assert.Equal(1, player.Statistic["CINEMA_QUEST_FINISHED"]);
    }

    [Fact]
    public void cinema_card_quest_gives_its_cards()
    {
        var player = boot().Player;
        var quest = player.Cinemaquests[2];
        Assert.Equal(CINEMA_REWARD_TYPE.CARD, quest.Type);
        quest.Current = quest.Amount;
        long had = player.Cards.TryGetValue(quest.Cardid, out var pc) ? pc.Amount : 0;
        GameScene.publish(new Assets._Scripts.Events.Cinema.GetCinemaQuestReward(quest));
        Assert.Equal(had + quest.Reward_amount, player.Cards[quest.Cardid].Amount);
    }

    [Fact]
    public void video_not_available_gives_no_reward()
    {
        var player = boot().Player;
        GameScene.tap("cinema");
        try
        {
            AdClient.VideoAvailable = false;
            Assert.False(last<VideoAdAvailableStateChange>().newstate);
            long gold = player.Gold;
            shop("freegold");
            GameScene.view<CinemaPopUp>().questviews[0].watchbutton.startAction();
            Assert.Equal(gold, player.Gold);
            Assert.Equal(0, player.Cinemaquests[0].Current);
            Assert.Equal(0, player.VideoAdsShowed);
            Assert.Equal("NO_VIDEO_AVAILABLE", lastInfo());
        }
        finally { AdClient.VideoAvailable = true; }
    }

    [Fact]
    public void interstitial_is_counted_but_not_shown_while_the_popup_ads_booster_runs()
    {
        var player = boot().Player;
        player.Gems = 3000;
        GameScene.publish(new RequestInterstitial());
        shop("buy_" + SHOP_ITEM_TYPE.POPUPADSBOOSTER);
        GameScene.publish(new RequestInterstitial());
        Assert.Equal(1, player.PopUpAdsShowed);
        Assert.Equal(3600, player.Popupadsboostertime);
    }

    [Fact]
    public void gold_pack_takes_gems_and_gives_gold_with_its_sound()
    {
        var player = boot().Player;
        player.Gems = 100;
        long gold = player.Gold;
        shop("buy_" + SHOP_ITEM_TYPE.GOLD_1000);
        Assert.Equal(55, player.Gems);
        Assert.Equal(gold + 1000, player.Gold);
        Assert.Equal(SHOP_ITEM_TYPE.GOLD_1000, last<ShopItemBuyed>().type);
        Assert.Contains("get_gold", sounds());
    }

    [Fact]
    public void too_few_gems_buy_nothing()
    {
        var player = boot().Player;
        player.Gems = 44;
        long gold = player.Gold;
        shop("buy_" + SHOP_ITEM_TYPE.GOLD_1000);
        Assert.Equal(44, player.Gems);
        Assert.Equal(gold, player.Gold);
        Assert.Equal("NOT_ENOUGH_GEMS", lastInfo());
        Assert.False(published<ShopItemBuyed>());
    }

    [Fact]
    public void booster_doubles_trophies_and_a_running_one_is_not_bought_again()
    {
        var player = boot().Player;
        player.Gems = 10000;
        shop("buy_" + SHOP_ITEM_TYPE.POKALBOOSTER);
        GameScene.run(1);
        long pokal = player.Pokal;
        GameScene.publish(new PlayerGetValue(VALUE_TYPE.POKAL, 10, false));
        Assert.Equal(pokal + 20, player.Pokal);
        shop("buy_" + SHOP_ITEM_TYPE.POKALBOOSTER);
        Assert.Equal(5500, player.Gems);
        Assert.Contains("00h:59m:59s", lastInfo());
    }

    [Fact]
    public void paid_spin_takes_gems_and_shows_the_spinner()
    {
        var player = boot().Player;
        player.Gems = 100;
        shop("buy_" + SHOP_ITEM_TYPE.SPINNER);
        Assert.Equal(0, player.Gems);
        Assert.False(last<Assets._Scripts.Events.Spinner.SpinnSpinner>().free);
    }

    [Fact]
    public void time_tick_counts_boosters_down_and_playtime_up()
    {
        var player = boot().Player;
        player.Pokalboostertime = 2;
        long playtime = player.Playtime;
        GameScene.run(3.01f);
        Assert.Equal(playtime + 3, player.Playtime);
        Assert.Equal(0, player.Pokalboostertime);
        Assert.True(published<ATimeTick>());
    }
}
