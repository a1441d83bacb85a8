/*
 * Holds the loaded Player and applies changes to its currencies, experience, trophies, cards,
 * quests, boosters and statistics, publishing an event after each change so other systems can
 * react. Setup subscribes handlers to incoming events, and nearly every handler reads Player, so
 * InitPlayer has to be handled first; setUp then fills the quest lists and caches the arena.
 * Grants flow through getValue, which dispatches to the per-currency methods and then credits
 * matching quests, while spending goes through byOrRequestCanByItem or removeValue. The player's
 * arena is cached in _temp_playerArena and recomputed whenever trophies change. TimeTick events
 * count down booster times and add play time once per tick.
 */
using System.Collections.Generic;
using System.Linq;
using Assets._Scripts.Entities.Arena;
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Chests;
using Assets._Scripts.Entities.Cinema;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Quests;
using Assets._Scripts.Entities.SellCardsOnMaxLevel;
using Assets._Scripts.Entities.User;
using Assets._Scripts.Entities.Values;
using Assets._Scripts.Events.Achievements;
using Assets._Scripts.Events.Ads;
using Assets._Scripts.Events.Cards;
using Assets._Scripts.Events.ChestOpening;
using Assets._Scripts.Events.Fabric;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Events.PushNotification;
using Assets._Scripts.Events.Quests;
using Assets._Scripts.Events.SaveGame;
using Assets._Scripts.Events.Sound;
using Assets._Scripts.Events.StartUp;
using Assets._Scripts.Events.Time;
using Assets._Scripts.Events.UpgradeView;
using Assets._Scripts.Events.User;
using Assets._Scripts.Events.Values;
using Assets._Scripts.Server.Events;
using Assets._Scripts.Server.Models.Messages;
using Assets._Scripts.Services.Cinema;
using Assets._Scripts.Services.Quests;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.Utils;
using uFrame.IOC;
using uFrame.Kernel;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UniRx;

namespace Assets._Scripts.Events.User
{
    /// <summary>
    /// Event-driven service: callers publish events that the handlers in Setup turn into calls on
    /// the methods below, and all public methods expect Player to be set.
    /// </summary>
    public class PlayerService : SystemService
    {
        /// <summary>
        /// The single player state this service mutates; it stays null until setUp assigns it.
        /// </summary>
        private Player _player;

        /// <summary>
        /// Injected by the uFrame container: lservice supplies the arena list, cservice the card
        /// catalog and random cards, qservice and cinemaservice fresh quests.
        /// </summary>
        [Inject]
        public LeagueService lservice;

        [Inject]
        public CardService cservice;

        [Inject]
        public FabricEventService fevents;

        [Inject]
        public QuestService qservice;

        [Inject]
        public CinemaService cinemaservice;

        /// <summary>
        /// Highest arena reachable with the current trophies, refreshed by calculateArena() on
        /// setup and on every trophy change; it is null when no arena threshold is met, in which
        /// case getPlayerArena recomputes it on each call.
        /// </summary>
        private League _temp_playerArena;

        public Player Player
        {
            get
            {
                return _player;
            }
            set
            {
                _player = value;
            }
        }

        /// <summary>
        /// Player must be assigned before calculateArena, which reads _player.Pokal. A quest list
        /// shorter than its maximum is cleared and rebuilt rather than topped up, so with
        /// maxQuestAvailable 3 and 2 saved quests, both are dropped and 3 new ones are created.
        /// </summary>
        private void setUp(Player player, bool firstload)
        {
            Player = player;
            calculateArena();
            if (firstload)
            {
                this.Publish(new PlayerEnterNewArena(getPlayerArena()));
            }
            if (Player.Quests.Count < StaticValues.maxQuestAvailable)
            {
                Player.Quests.Clear();
               
                    for (int i = 0; i < StaticValues.maxQuestAvailable; i++)
                    {
                        Quest quest = qservice.createNewQuest();
                        Player.Quests.Add(quest);
                    }
                }
            if (Player.Cinemaquests.Count < StaticValues.maxCinemaQuestAvailable)
            {
                Player.Cinemaquests.Clear();
                 
                    for (int i = 0; i < StaticValues.maxCinemaQuestAvailable; i++)
                    {
                        CinemaQuest quest = cinemaservice.createNewQuest(i);
                    Player.Cinemaquests.Add(quest);
                }
                }
           
            // After the refill above, the cinema list holds at least maxCinemaQuestAvailable
            // entries, so every index this loop reads exists.
            if (Player.Cinemaquests.Count > 0)
            {
                for (int i = 0; i < StaticValues.maxCinemaQuestAvailable; i++)
                {
                    // Cardid is an ObscuredInt and is cast to compare it; 0 marks a cinema quest
                    // without a card, which then gets a random card id from cservice.
                    if ((int)Player.Cinemaquests[i].Cardid == 0)
                    {
                        Player.Cinemaquests[i].Cardid = (ObscuredInt)cservice.getRandomCard().Id;
                    }
                }
            }
            // Published last, so listeners see the arena and the filled quest lists.
            this.Publish(new PlayerLoaded(player, firstload));
        }

        /// <summary>
        /// Adds with checked arithmetic, clamping to long.MaxValue on overflow, then levels up as
        /// long as XP covers the current level's threshold. Example: level 3 needs 100, Xp 50, gain
        /// 180 gives 230; levelUp removes 100 leaving 130 at level 4, and if level 4 needs 200 the
        /// loop stops.
        /// </summary>
        public void getXP(long value, bool withnoti)
        {
            try
            {
                _player.Xp = checked(_player.Xp + value);
            }
            catch (System.OverflowException)
            {
                _player.Xp = long.MaxValue;
            }
            bool flag = true;
            // At player_maxlevel, levelUp still removes the threshold without raising the level,
            // so the loop ends with XP below the max-level threshold.
            while (true)
            {
                if (Player.Xp >= LevelCalculator.getExpForLevelUp(Player.Level))
                {
                    if (flag)
                    {
                        flag = false;
                    }
                    levelUp();
                }
                else
                {
                    break;
                }
            }
            if (withnoti)
            {
                // The notification shows the amount granted, not the new total.
                this.Publish(new ShowValueNotification(VALUE_TYPE.XP, value));
            }
            this.Publish(new PlayerChangedXP(_player));
        }

        /// <summary>
        /// removeValue publishes PlayerChangedXP itself, so listeners get one XP event per level
        /// gained plus the final one from getXP.
        /// </summary>
        private void levelUp()
        {
            removeValue(VALUE_TYPE.XP, LevelCalculator.getExpForLevelUp(_player.Level));
            if (_player.Level < StaticValues.player_maxlevel)
            {
                _player.Level = _player.Level + 1;
                this.Publish(new PlayerChangedLevel(_player));
                this.Publish(new APlayerLevelUp());
            }
        }

        /// <summary>
        /// Adds and caps at maxgold; there is no lower bound, so a negative value lowers gold.
        /// Example: Gold 900, value 200, maxgold 1000 gives 1000, while the notification still
        /// shows 200.
        /// </summary>
        public void getGold(long value, bool withnoti)
        {
            _player.Gold = _player.Gold + value;
            if (_player.Gold > StaticValues.maxgold)
            {
                _player.Gold = StaticValues.maxgold;
            }
            if (withnoti)
            {
                this.Publish(new ShowValueNotification(VALUE_TYPE.GOLD, value));
            }
            this.Publish(new PlayerChangedGold(_player));
        }

        /// <summary>
        /// Same rule as getGold, capped at maxgems.
        /// </summary>
        public void getGems(long value, bool withnoti)
        {
            _player.Gems = _player.Gems + value;
            if (_player.Gems > StaticValues.maxgems)
            {
                _player.Gems = StaticValues.maxgems;
            }
            if (withnoti)
            {
                this.Publish(new ShowValueNotification(VALUE_TYPE.GEMS, value));
            }
            this.Publish(new PlayerChangedGems(_player));
        }

        /// <summary>
        /// The booster doubles the value here, after getValue has subtracted Prestige: value 30
        /// with Prestige 5 becomes 25, then 50 with the booster on. The notification gets the
        /// doubled value plus the booster flag.
        /// </summary>
        public void getPokal(long value, bool withnoti)
        {
            if (isPokalBoosterOn())
            {
                value *= 2L;
            }
            try
            {
                _player.Pokal = checked(_player.Pokal + value);
            }
            catch (System.OverflowException)
            {
                this._player.Pokal = long.MaxValue;
            }
            if (withnoti)
            {
                this.Publish(new ShowValueNotification(VALUE_TYPE.POKAL, value, this.isPokalBoosterOn()));
            }
            // The arena is recalculated before PlayerChangedPokal is published, so listeners
            // reading getPlayerArena see the new arena.
            calculateArena();
            this.Publish(new PlayerChangedPokal(_player));
            this.Publish(new APlayerChangedTrophies());
        }

        /// <summary>
        /// Crowns are capped at 10. Once the cap is hit no notification is shown, even if part of
        /// the value was added: Crowns 8 plus 5 gives 13, clamped to 10, and notcapped becomes
        /// false. Non-positive values never notify.
        /// </summary>
        public void getCrown(long value, bool withnoti)
        {
            bool notcapped = true;
            try
            {
                _player.Crowns = checked(_player.Crowns + value);
                if (_player.Crowns > 10L)
                {
                    _player.Crowns = 10L;
                    notcapped = false;
                }
            }
            catch (System.OverflowException)
            {
                this._player.Crowns = long.MaxValue;
            }
            if (notcapped && value > 0L && withnoti)
            {
                this.Publish(new ShowValueNotification(VALUE_TYPE.CROWN, value));
            }
            this.Publish(new PlayerChangedCrown(_player));
        }

        /// <summary>
        /// Subtracts without checking the balance; byOrRequestCanByItem does that check before
        /// calling here. The POKAL case recalculates the arena but, unlike getPokal, publishes no
        /// APlayerChangedTrophies. Types without a case, such as NONE or ADS, change nothing.
        /// </summary>
        public void removeValue(VALUE_TYPE type, long value)
        {
            switch (type)
            {
                case VALUE_TYPE.XP:
                    _player.Xp -= value;
                    this.Publish(new PlayerChangedXP(_player));
                    break;
                case VALUE_TYPE.GOLD:
                    _player.Gold -= value;
                    this.Publish(new PlayerChangedGold(_player));
                    break;
                case VALUE_TYPE.GEMS:
                    _player.Gems -= value;
                    this.Publish(new PlayerChangedGems(_player));
                    break;
                case VALUE_TYPE.CROWN:
                    _player.Crowns -= value;
                    this.Publish(new PlayerChangedCrown(_player));
                    break;
                case VALUE_TYPE.POKAL:
                    _player.Pokal -= value;
                    calculateArena();
                    this.Publish(new PlayerChangedPokal(_player));
                    break;

            }
        }

        /// <summary>
        /// Central entry for grants. For POKAL it subtracts Prestige with a floor of 1: 10 trophies
        /// at Prestige 12 gives -2, raised to 1.
        /// </summary>
        public void getValue(VALUE_TYPE type, long value, bool withnoti)
        {
            switch (type)
            {
                case VALUE_TYPE.XP:
                    getXP(value, withnoti);
                    break;
                case VALUE_TYPE.GOLD:
                    getGold(value, withnoti);
                    break;
                case VALUE_TYPE.GEMS:
                    getGems(value, withnoti);
                    break;
                case VALUE_TYPE.POKAL:
                    value -= (int)Player.Prestige;
                    if (value < 1L)
                    {
                        value = 1L;
                    }
                    getPokal(value, withnoti);
                    break;
                case VALUE_TYPE.CROWN:
                    getCrown(value, withnoti);
                    break;
            }
            // Quest progress gets the value after the Prestige adjustment but before getPokal's
            // booster doubling, since getPokal doubles only its own copy.
            checkNeedValueForQuest(type, value);
        }

        /// <summary>
        /// Returns the current balance. NONE yields 0, and any unlisted type logs an error and
        /// yields 0, so a positive cost of such a type is reported as unaffordable.
        /// </summary>
        public long showValueCount(VALUE_TYPE type)
        {
            switch (type)
            {
                case VALUE_TYPE.XP:
                    return Player.Xp;
                case VALUE_TYPE.GOLD:
                    return Player.Gold;
                case VALUE_TYPE.GEMS:
                    return Player.Gems;
                case VALUE_TYPE.POKAL:
                    return Player.Pokal;
                case VALUE_TYPE.CROWN:
                    return Player.Crowns;
                case VALUE_TYPE.NONE:
                    return 0;
                default:
                    Debug.LogError("VALUE NICHT GEFUNDEN - PLAYERSERVICE");
                    return 0;
            }
        }

        /// <summary>
        /// Takes the last matching arena in list order, so it is the highest one only when
        /// Data_arena is ordered by ascending PokalCountToEnter. Example: thresholds 0, 400, 800
        /// and 500 trophies give the 400 arena.
        /// </summary>
        private void calculateArena()
        {
            _temp_playerArena = (from k in lservice.Data_arena.Where(k => k.PokalCountToEnter <= _player.Pokal).ToList()
                                 select k).LastOrDefault();
        }

        /// <summary>
        /// Same selection for any trophy count; it leaves the cached arena untouched and returns
        /// null when no threshold is met.
        /// </summary>
        public League calculateArena(int trophen)
        {
            return (from k in lservice.Data_arena.Where(k => k.PokalCountToEnter <= trophen).ToList()
                    select k).LastOrDefault();

        }

        /// <summary>
        /// Lazily fills the cache, so the arena can be read before any trophy change has happened.
        /// </summary>
        public League getPlayerArena()
        {
            if (_temp_playerArena == null)
            {
                calculateArena();
            }
            return _temp_playerArena;
        }

        /// <summary>
        /// Maps arena id to strikes: ids up to 2 give 2, 3–4 give 3, 5–8 give 4, and higher ids
        /// give 5.
        /// </summary>
        public int getStrikesAvailableOnArena()
        {
            int id = getPlayerArena().getArenaId();
            if (id <= 2)
            {
                return 2;
            }
            if (id <= 4)
            {
                return 3;
            }
            if (id <= 8)
            {
                return 4;
            }
            return 5;
        }

        /// <summary>
        /// Returns the owned card record for the id, or null if the player does not have it.
        /// </summary>
        public PlayerCard haveCard(int cardid)
        {
            if (_player.Cards.ContainsKey(cardid))
            {
                return _player.Cards[cardid];
            }
            return null;
        }

        /// <summary>
        /// Resource cards go through getValue, so caps, the Prestige rule and quest credit apply,
        /// with a notification only for gems. Play cards either get a new level-1 PlayerCard or add
        /// to the existing one. A single OnPlayerCardChanged is published after the whole batch.
        /// </summary>
        public void addCards(List<ChestCard> cards)
        {
            for (int i = 0; i < cards.Count; i++)
            {
                if (cards[i].Rewardcard.card is RessourceCard)
                {
                    RessourceCard c = cards[i].Rewardcard.card as RessourceCard;
                    if (c.Value_type == VALUE_TYPE.GEMS)
                    {
                        getValue(c.Value_type, cards[i].Value, true);
                    }
                    else
                    {
                        getValue(c.Value_type, cards[i].Value, false);
                    }

                }
                else
                {
                    var card = cards[i].Rewardcard.card as PlayCard;
                    // Pcard is the link from catalog card to owned record. Cards.Add throws if the
                    // id is already a key while Pcard is null, so the two have to stay in step.
                    if (card.Pcard == null)
                    {

                        var newPlayerCard = new PlayerCard(card.Id, cards[i].Value, 1);
                        Player.Cards.Add(card.Id, newPlayerCard);
                        card.Pcard = newPlayerCard;
                    }
                    else
                    {
                        card.Pcard.Add(cards[i].Value);
                    }
                    // Quest credit is by rarity, counting every copy received.
                    checkNeedCardsForQuest(card.Rarity, cards[i].Value);
                }
            }
            this.Publish(new OnPlayerCardChanged());
        }

        /// <summary>
        /// Creates the stored list on first use, then builds new SingleChestCard objects from the
        /// stored id/amount pairs on each call, looking each card up in cservice.Cards by id.
        /// </summary>
        public List<ChestCard> getFortuneChestCards()
        {
            if (Player.Fortune_chest_cards == null)
            {
                changeFortuneChestCards();
            }
            List<ChestCard> allcards = new List<ChestCard>();
            for (int i = 0; i < Player.Fortune_chest_cards.Count; i++)
            {
                allcards.Add(new SingleChestCard(cservice.Cards[Player.Fortune_chest_cards[i].Cardid], Player.Fortune_chest_cards[i].Value));
            }

            return allcards;
        }

        /// <summary>
        /// Opens a FortuneChest for the current arena through ChestOpener and keeps only play
        /// cards, so resource rewards are discarded. The stored list is replaced, not extended.
        /// </summary>
        public void changeFortuneChestCards()
        {
            List<ChestCard> therandomcards = ChestOpener.openChest(new FortuneChest(getPlayerArena().getArenaId(), true));

            therandomcards = therandomcards.Where(x => x.Rewardcard.card is PlayCard).ToList();
            List<FortuneCard> onlyrealcards = new List<FortuneCard>();
            for (int i = 0; i < therandomcards.Count; i++)
            {
                onlyrealcards.Add(new FortuneCard((therandomcards[i].Rewardcard.card as PlayCard).Id, therandomcards[i].Value));
            }
            Player.Fortune_chest_cards = onlyrealcards;
        }

        /// <summary>
        /// Reads Fortune_chest_cards directly, so the list must already have been created by
        /// getFortuneChestCards or changeFortuneChestCards. Non-play cards always return false.
        /// </summary>
        public bool isCardFortune(SingleChestCard card)
        {
            if (card.Rewardcard.card is PlayCard)
            {
                int count = Player.Fortune_chest_cards.Where(x => x.Cardid == (card.Rewardcard.card as PlayCard).Id).ToList().Count;
                if (count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With withbuy false this is only a check. With withbuy true it deducts on success or
        /// shows a shortage message. Example: Gold 500 and a gold cost of 300 return true and leave
        /// 200. Shortages of XP or trophies show no message.
        /// </summary>
        public bool byOrRequestCanByItem(Cost cost, bool withbuy)
        {
            long value = showValueCount(cost.Type);
            if (value >= cost.Value)
            {
                if (withbuy)
                {
                    removeValue(cost.Type, cost.Value);
                }
                return true;
            }
            if (withbuy)
            {
                showValueNotificationNotEnought(cost.Type);
            }
            return false;
        }

        private void showValueNotificationNotEnought(VALUE_TYPE type)
        {
            switch (type)
            {
                case VALUE_TYPE.GOLD:
                    this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.NOT_ENOUGH_GOLD));
                    break;
                case VALUE_TYPE.GEMS:
                    this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.NOT_ENOUGH_GEMS));
                    break;
                case VALUE_TYPE.CROWN:
                    this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.NOT_ENOUGH_CROWNS));
                    break;
            }
        }

        /// <summary>
        /// Card count and gold are deducted as given, without checks. The XP reward is read at the
        /// level before the increment, so GainedExpForUpgrade[n] is the reward for going from level
        /// n to n+1. getValue also credits XP quests.
        /// </summary>
        public void upgradeCard(PlayCard card)
        {
            card.Pcard.Amount -= card.getReqiredCardsForUpgrade();
            removeValue(VALUE_TYPE.GOLD, card.getReqiredGoldForUpgrade());
            getValue(VALUE_TYPE.XP, card.GainedExpForUpgrade[card.Pcard.Level], true);
            card.Pcard.Level += 1;
        }

        /// <summary>
        /// Booster times and play time are counted in TimeTick events, not seconds. ATimeTick
        /// follows the updates, so listeners see the decremented values.
        /// </summary>
        private void timeTick()
        {
            tickPokalBooster();
            tickPlayTime();
            tickPopUpAdsBooster();
            this.Publish(new ATimeTick());
        }

        /// <summary>
        /// Booster types without a case count as not running.
        /// </summary>
        public bool isBoosterRunning(SHOP_ITEM_TYPE boostertype)
        {
            switch (boostertype)
            {
                case SHOP_ITEM_TYPE.POKALBOOSTER:
                    return isPokalBoosterOn();
                case SHOP_ITEM_TYPE.POPUPADSBOOSTER:
                    return isPopUpAdsBoosterOn();
            }
            return false;
        }

        /// <summary>
        /// Remaining booster time in ticks; unknown types give 0.
        /// </summary>
        public long getBoosterTime(SHOP_ITEM_TYPE boostertype)
        {
            switch (boostertype)
            {
                case SHOP_ITEM_TYPE.POKALBOOSTER:
                    return Player.Pokalboostertime;
                case SHOP_ITEM_TYPE.POPUPADSBOOSTER:
                    return Player.Popupadsboostertime;
            }
            return 0;
        }

        /// <summary>
        /// The booster is active while any remaining time is positive; tickPokalBooster counts it
        /// down to 0.
        /// </summary>
        public bool isPokalBoosterOn()
        {
            if (Player.Pokalboostertime > 0L)
            {
                return true;
            }
            return false;
        }

        public bool isPopUpAdsBoosterOn()
        {
            if (Player.Popupadsboostertime > 0L)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The decrement stops at zero, so the time never goes negative from ticking.
        /// </summary>
        private void tickPokalBooster()
        {
            if (Player.Pokalboostertime > 0L)
            {
                Player.Pokalboostertime--;
            }
        }

        private void tickPopUpAdsBooster()
        {
            if (Player.Popupadsboostertime > 0L)
            {
                Player.Popupadsboostertime--;
            }
        }

        /// <summary>
        /// Counts one unit per TimeTick, whatever else runs.
        /// </summary>
        private void tickPlayTime()
        {
            Player.Playtime++;
        }

        /// <summary>
        /// Creates the key with the given value on first use. Keys used in this class are
        /// "OPEN_CHEST_" plus the chest type, QUEST_FINISHED and CINEMA_QUEST_FINISHED.
        /// </summary>
        public void addStatistic(string key, int value)
        {
            if (Player.Statistic.ContainsKey(key))
            {
                Player.Statistic[key] += value;
             }
            else
            {
                Player.Statistic.Add(key, value);
            }
        }

        /// <summary>
        /// Builds the key from the enum's name, the same way the ChestOpened handler does, so
        /// counts match; unopened types give 0.
        /// </summary>
        public int getStatisticChest(CHEST_TYPE type)
        {
            if (Player.Statistic.ContainsKey("OPEN_CHEST_" + type))
            {
                return Player.Statistic["OPEN_CHEST_" + type];
            }
            return 0;
        }

        /// <summary>
        /// Missing keys read as 0 rather than throwing.
        /// </summary>
        public int getStatistic(string key)
        {
            if (Player.Statistic.ContainsKey(key))
            {
                return Player.Statistic[key];
            }
            return 0;
        }

        /// <summary>
        /// Matches by reference, not value. If oldquest is not in the list, nothing is replaced and
        /// no event is published. The event carries whether any quest is ready.
        /// </summary>
        private void changeQuest(Quest oldquest, Quest newquest)
        {
            for (int i=0;i< StaticValues.maxQuestAvailable; i++)
            {
                if (ReferenceEquals(Player.Quests[i], oldquest))
                {
                    Player.Quests[i] = newquest;
                    this.Publish(new PlayerChangedQuest(Player.isOneQuestReady()));
                    break;
                }
            }
        }

        /// <summary>
        /// Same replacement by reference for cinema quests, publishing a change event without a
        /// ready flag.
        /// </summary>
        private void changeQuest(CinemaQuest oldquest, CinemaQuest newquest)
        {
            for (int i = 0; i < StaticValues.maxCinemaQuestAvailable; i++)
            {
                if (ReferenceEquals(Player.Cinemaquests[i], oldquest))
                {
                    Player.Cinemaquests[i] = newquest;
                    this.Publish(new PlayerChangedCinemaQuest());
                    break;
                }
            }
        }

        /// <summary>
        /// Only the first quest of the matching type gains 1; other quests of the same type get
        /// nothing. Chest types that map to NONE are ignored.
        /// </summary>
        private void checkNeedChestForQuest(CHEST_TYPE type)
        {
            QUEST_TYPE needed = EnumConvertToEnum.ConvertChestToQuest(type);
            if (needed != QUEST_TYPE.NONE)
            {
                for (int i=0;i< StaticValues.maxQuestAvailable; i++)
                {
                    if (Player.Quests[i].Type == needed)
                    {
                        Player.Quests[i].Current++;
                        if (Player.Quests[i].isReady())
                        {
                            this.Publish(new QuestIsReady());
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Like the chest check, but adds the card amount to the first quest matching the rarity.
        /// </summary>
        private void checkNeedCardsForQuest(CARD_RARITY type, int amount)
        {
            QUEST_TYPE needed = EnumConvertToEnum.ConvertCardRarityToQuest(type);
            if (needed != QUEST_TYPE.NONE)
            {
                for (int i = 0; i < StaticValues.maxQuestAvailable; i++)
                {
                    if (Player.Quests[i].Type == needed)
                    {
                        Player.Quests[i].Current += amount;
                        if (Player.Quests[i].isReady())
                        {
                            this.Publish(new QuestIsReady());
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the amount to the first quest matching the value type. getValue calls it for every
        /// grant, and the video-ad handler calls it with ADS.
        /// </summary>
        private void checkNeedValueForQuest(VALUE_TYPE type, long amount)
        {
            QUEST_TYPE needed = EnumConvertToEnum.ConvertValueTypeToQuest(type);
            if (needed != QUEST_TYPE.NONE)
            {
                for (int i = 0; i < StaticValues.maxQuestAvailable; i++)
                {
                    if (Player.Quests[i].Type == needed)
                    {
                        Player.Quests[i].Current += amount;
                        if (Player.Quests[i].isReady())
                        {
                            this.Publish(new QuestIsReady());
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The sound is published before the value is granted. Gift types other than gems or gold
        /// grant nothing and show an info message.
        /// </summary>
        private void claimGift(GiftDto gift)
        {
            switch (gift.Type)
            {
                case MESSAGE_GIFT_TYPE.GEMS:
                    this.Publish(new PlayGetValueSound(VALUE_TYPE.GEMS));
                    getValue(VALUE_TYPE.GEMS, gift.Amount, true);
                    break;
                case MESSAGE_GIFT_TYPE.GOLD:
                    this.Publish(new PlayGetValueSound(VALUE_TYPE.GOLD));
                    getValue(VALUE_TYPE.GOLD, gift.Amount, true);
                    break;
                default:
                    this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.NOVALIDGIFTTYPE));
                    break;
            }
        }

        /// <summary>
        /// base.Setup runs first, then each subscription routes an event to the matching method
        /// above.
        /// </summary>
        public override void Setup()
        {
            base.Setup();
            this.OnEvent<InitPlayer>().Subscribe(a => { setUp(a.player, a.firstload); });
            this.OnEvent<PlayerGetValue>().Subscribe(a => { getValue(a._type, a._value, a._withnoti); });
            this.OnEvent<PlayerGetCards>().Subscribe(a => { addCards(a.rewards); });
            this.OnEvent<PlayerRemoveValue>().Subscribe(a => { removeValue(a._type, a._value); });

            this.OnEvent<ChangeFortuneCards>().Subscribe(_ => { changeFortuneChestCards(); });
            this.OnEvent<Events.UpgradeView.UpgradeCard>().Subscribe(a => { upgradeCard(a.card); });

            this.OnEvent<TimeTick>().Subscribe(_ => { timeTick(); });

            // Toggles the stored sound setting; nothing is published here.
            this.OnEvent<TriggerSound>().Subscribe(_ => { Player.SoundOn = !Player.SoundOn; });

            // Order: counter, per-type statistic, quest progress, then the achievement event with
            // the chest type.
            this.OnEvent<ChestOpened>().Subscribe(a =>
            {
                Player.OpenChestCount++;
                addStatistic("OPEN_CHEST_" + a.type, 1);
                checkNeedChestForQuest(a.type);
                this.Publish(new APlayerOpenChest(a.type));
            });

            this.OnEvent<RenameUserSuccess>().Subscribe(a => {
                this.Publish(new SimpleFabricEvent("Player Renamed"));
                Player.Name = a.newusername;
            });

            // A save is requested only when the stored token is empty or differs from the new one,
            // while the new token is stored in every case. Equals is called on the stored token,
            // so it must not be null.
            this.OnEvent<PushNotificationTokenAvailable>().Subscribe(a => {
                bool send = false;
                if (Player.PushNotificationtoken.Equals(string.Empty))
                {
                    send = true;
                }
                else
                {
                    if (!Player.PushNotificationtoken.Equals(a.token))
                    {
                        send = true;
                    }
                }
                Player.PushNotificationtoken = a.token;
                if (send)
                {
                    this.Publish(new SaveGameManuell());
                }
            });

            // Counts finished quests before the quest is replaced in the list.
            this.OnEvent<PlayerFinishQuest>().Subscribe(a => {
                addStatistic("QUEST_FINISHED", 1);
                changeQuest(a.oldquest, a.newquest);
            });
            this.OnEvent<PlayerFinishCinemaQuest>().Subscribe(a => {
                addStatistic("CINEMA_QUEST_FINISHED", 1);
                changeQuest(a.oldquest, a.newquest);
            });
            // Ad views credit ADS quests directly with 1 and bypass getValue, since no balance
            // changes.
            this.OnEvent<VideoAdFinishedSuccess>().Subscribe(_ => {
                Player.VideoAdsShowed++;
                checkNeedValueForQuest(VALUE_TYPE.ADS, 1);
            });
            this.OnEvent<ClaimGiftSuccess>().Subscribe(a => { claimGift(a.gift); });


            // Gold from the sale uses a custom rich-text message instead of the standard
            // notification. If nothing was sold, a message appears only when the player has no
            // max-level cards at all. The deck view is refreshed in every case.
            this.OnEvent<SellMaxedCards>().Subscribe(_ => {
                SellCardsData data = cservice.getAllCardsForSell(true);
                if (data.Sellamount > 0)
                {
                    getGold(data.Sellamount, false);
                    this.Publish(new ShowInfoMessage("<size=+20>" + data.Sellamount + TextMeshImage.gold + "</size>"));
                    this.Publish(new PlayGetValueSound(VALUE_TYPE.GOLD));
                }
                else
                {
                    if (cservice.getCardCountMaxLevel() == 0)
                    {
                        this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.HAVENOMAXCARD));
                    }
                }
                this.Publish(new UpdateDeckCards());
            });

            // Single-card sale; the card info popup and deck refresh are published whether or not
            // any gold was earned.
            this.OnEvent<SellMaxedCard>().Subscribe(a => {
                SellCardsData data = cservice.getSingleCardForSell(a.playcard, true);
                if (data.Sellamount > 0)
                {
                    getGold(data.Sellamount, false);
                    this.Publish(new ShowInfoMessage("<size=+20>" + data.Sellamount + TextMeshImage.gold + "</size>"));
                    this.Publish(new PlayGetValueSound(VALUE_TYPE.GOLD));
                }

                this.Publish(new ShowPopUpCardInfo(a.playcard));
                this.Publish(new UpdateDeckCards());
            });
        }
    }
}
