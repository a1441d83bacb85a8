/*
 * Generates, rewards and describes player quests. Setup registers this service in the uFrame
 * container and subscribes to two events. A ChangeAllQuests event rebuilds the player's quest list
 * through createNewQuest. A GetQuestReward event pays a finished quest's XP and publishes a
 * replacement quest. createNewQuest picks a random quest type that fits the player's current
 * state, then derives the target amount and the XP reward from the player's arena Leagueid. The
 * static description helpers turn a quest type and amount into localized text.
 */
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Quests;
using Assets._Scripts.Events.Quests;
using Assets._Scripts.Events.User;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.Utils;
using I2.Loc;
using System.Collections.Generic;
using System.Linq;
using uFrame.IOC;
using uFrame.Kernel;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.Services.Quests
{
    public class QuestService : SystemServiceMonoBehavior
    {
        /// <summary>
        /// Player state; createNewQuest reads its current quest list and arena, and ChangeAllQuests
        /// replaces that list.
        /// </summary>
        [Inject]
        public PlayerService pservice;
        /// <summary>
        /// Used only to check whether any legendary card exists for the player's arena.
        /// </summary>
        [Inject]
        public CardService cservice;
        /// <summary>
        /// Used to check which chest types are open at the player's trophy count.
        /// </summary>
        [Inject]
        public ChestService chestservice;

        public override void Setup()
        {
            // Registering before InjectAll lets this instance be resolved by the container;
            // InjectAll then fills the [Inject] fields that every quest method reads.
            uFrameKernel.Container.RegisterInstance(this);
            uFrameKernel.Container.InjectAll();

            // Each GetQuestReward event is handed to getQuestReward with the event's quest.
            this.OnEvent<GetQuestReward>().Subscribe(a => { getQuestReward(a.quest); });
            this.OnEvent<ChangeAllQuests>().Subscribe(_ => 
            {
                // The list is emptied before the loop so that createNewQuest, which skips types
                // already in the list, sees only the quests added in this pass; each of the
                // maxQuestAvailable quests therefore gets a different type.
                pservice.Player.Quests = new List<Quest>();
                for(int i = 0; i < StaticValues.maxQuestAvailable; i++)
                {
                    Quest q = createNewQuest();
                    pservice.Player.Quests.Add(q);
                }
                // Sent once after the whole list is built, carrying whether any new quest is
                // already ready.
                this.Publish(new PlayerChangedQuest(pservice.Player.isOneQuestReady()));
            });
        }
        /// <summary>
        /// Starts from every QUEST_TYPE except NONE, then removes types already held and types the
        /// player cannot currently complete, and picks one of the rest at random.
        /// </summary>
        public Quest createNewQuest()
        {
            List<QUEST_TYPE> availabletypes = System.Enum.GetValues(typeof(QUEST_TYPE)).Cast<QUEST_TYPE>().ToList();
            availabletypes.Remove(QUEST_TYPE.NONE);
            // Removing held types keeps quest types unique within the player's list.
            for (int i = 0, j= pservice.Player.Quests.Count; i < j; i++)
            {
                availabletypes.Remove(pservice.Player.Quests[i].Type);
            }
            // With no legendary card available for the arena, both legendary quest types are
            // dropped.
            if(cservice.getAllAvailableCardsForArenaByRarity(CARD_RARITY.LEGENDARY).Count()==0)
            {
                availabletypes.Remove(QUEST_TYPE.OPEN_LEGENDARY_CHEST);
                availabletypes.Remove(QUEST_TYPE.COLLECT_LEGENDARY_CARDS);
            }
            if (!chestservice.ifChestAVailAbleOnMyTrophies(CHEST_TYPE.DRAFT))
            {
                availabletypes.Remove(QUEST_TYPE.OPEN_DRAFT_CHEST);
            }
            if (!chestservice.ifChestAVailAbleOnMyTrophies(CHEST_TYPE.KINGCHEST))
            {
                availabletypes.Remove(QUEST_TYPE.OPEN_KING_CHEST);
            }
            if (!chestservice.ifChestAVailAbleOnMyTrophies(CHEST_TYPE.LKINGCHEST))
            {
                availabletypes.Remove(QUEST_TYPE.OPEN_LKING_CHEST);
            }
            // Random.Range with int arguments excludes its upper bound, so the index covers every
            // remaining type. The list must not be empty here: Range(0, 0) returns 0, and indexing
            // an empty list throws.
            QUEST_TYPE type = availabletypes[UnityEngine.Random.Range(0, availabletypes.Count)];
            int amount = getAmount(type);
            int reward = getXPReward(type, amount);
            return new Quest(type, amount, reward);
        }

        /// <summary>
        /// Returns the quest's target count. Bounds are passed to Random.Range with an exclusive
        /// maximum, so randomAmount(1, 3) yields 1 or 2. Any type without a case, such as NONE,
        /// gets 0.
        /// </summary>
        private int getAmount(QUEST_TYPE type)
        {
            int arena = pservice.getPlayerArena().Leagueid;
            switch (type)
            {
                case QUEST_TYPE.COLLECT_COMMON_CARDS:
                    return randomAmountOnArena(150, 200);
                case QUEST_TYPE.COLLECT_EPIC_CARDS:
                    return randomAmountOnArena(20, 35);
                case QUEST_TYPE.COLLECT_GEMS:
                    // Only the gem quest widens its upper bound by the arena id: at Leagueid 4 the
                    // range is 15 to 33.
                    return randomAmount(15, 30+ arena);
                case QUEST_TYPE.COLLECT_GOLD:
                    return randomAmountOnArena(1500, 2500);
                case QUEST_TYPE.COLLECT_LEGENDARY_CARDS:
                    return randomAmount(1, 3);
                case QUEST_TYPE.COLLECT_POKALS:
                    return randomAmount(100, 250);
                case QUEST_TYPE.COLLECT_RARE_CARDS:
                    return randomAmountOnArena(50, 100);
                case QUEST_TYPE.OPEN_DRAFT_CHEST:
                    return randomAmount(1, 3);
                case QUEST_TYPE.OPEN_EPIC_CHEST:
                    return randomAmount(2, 5);
                case QUEST_TYPE.OPEN_FORTUNE_CHEST:
                    return randomAmount(5, 10);
                case QUEST_TYPE.OPEN_GIANT_CHEST:
                    return randomAmount(3, 5);
                case QUEST_TYPE.OPEN_GOLD_CHEST:
                    return randomAmount(10,25);
                case QUEST_TYPE.OPEN_KING_CHEST:
                    return randomAmount(1, 3);
                case QUEST_TYPE.OPEN_LEGENDARY_CHEST:
                    return randomAmount(1, 3);
                case QUEST_TYPE.OPEN_LIGHTENING_CHEST:
                    return randomAmount(5, 15);
                case QUEST_TYPE.OPEN_LKING_CHEST:
                    return randomAmount(1, 3);
                case QUEST_TYPE.OPEN_MAGICAL_CHEST:
                    return randomAmount(5, 15);
                case QUEST_TYPE.OPEN_SILVER_CHEST:
                    return randomAmount(15,25);
                case QUEST_TYPE.OPEN_SUPERMAGICAL_CHEST:
                    return randomAmount(1, 6);
                case QUEST_TYPE.OPEN_WOODEN_CHEST:
                    return randomAmount(5, 15);
                case QUEST_TYPE.WATCH_VIDEOS:
                    return randomAmount(1, 5);
            }
            return 0;
        }

        /// <summary>
        /// Scales both bounds by the arena's Leagueid. For COLLECT_GOLD at Leagueid 3 this is
        /// Range(4500, 7500), giving 4500 to 7499. A Leagueid of 0 makes both bounds 0, so the
        /// result is 0.
        /// </summary>
        private int randomAmountOnArena(int min, int max)
        {
            int arena = pservice.getPlayerArena().Leagueid;
            return UnityEngine.Random.Range(min* arena, max* arena);
        }

        private int randomAmount(int min, int max)
        {
            return UnityEngine.Random.Range(min,max);
        }

        /// <summary>
        /// Multiplies the amount by a per-type rate, then by 1.2, then by an arena factor of 1 +
        /// (Leagueid - 1) / 10. At Leagueid 1 the factor is 1.
        /// </summary>
        private int getXPReward(QUEST_TYPE type, int amount)
        {
            int arena = pservice.getPlayerArena().Leagueid;
            float reward = 0;
            float multiplicator = 1.2f;
            switch (type)
            {
                case QUEST_TYPE.COLLECT_COMMON_CARDS:
                    reward = amount * 0.1f;
                    break;
                case QUEST_TYPE.COLLECT_EPIC_CARDS:
                    reward = amount * 2.5f;
                    break;
                case QUEST_TYPE.COLLECT_GEMS:
                    reward = amount;
                    break;
                case QUEST_TYPE.COLLECT_GOLD:
                    // Gold is divided by 100, so 4500 gold becomes a base of 45.
                    reward = amount /100f;
                    break;
                case QUEST_TYPE.COLLECT_LEGENDARY_CARDS:
                    reward = amount * 125;
                    break;
                case QUEST_TYPE.COLLECT_POKALS:
                    reward = amount/10f;
                    break;
                case QUEST_TYPE.COLLECT_RARE_CARDS:
                    reward = amount * 0.5f;
                    break;
                case QUEST_TYPE.OPEN_DRAFT_CHEST:
                    reward = amount * 250;
                    break;
                case QUEST_TYPE.OPEN_EPIC_CHEST:
                    reward = amount * 125;
                    break;
                case QUEST_TYPE.OPEN_FORTUNE_CHEST:
                    reward = amount * 10;
                    break;
                case QUEST_TYPE.OPEN_GIANT_CHEST:
                    reward = amount * 10;
                    break;
                case QUEST_TYPE.OPEN_GOLD_CHEST:
                    reward = amount;
                    break;
                case QUEST_TYPE.OPEN_KING_CHEST:
                    reward = amount * 50;
                    break;
                case QUEST_TYPE.OPEN_LEGENDARY_CHEST:
                    reward = amount * 125;
                    break;
                case QUEST_TYPE.OPEN_LIGHTENING_CHEST:
                    reward = amount * 8;
                    break;
                case QUEST_TYPE.OPEN_LKING_CHEST:
                    reward = amount * 100;
                    break;
                case QUEST_TYPE.OPEN_MAGICAL_CHEST:
                    reward = amount * 8;
                    break;
                case QUEST_TYPE.OPEN_SILVER_CHEST:
                    reward = amount;
                    break;
                case QUEST_TYPE.OPEN_SUPERMAGICAL_CHEST:
                    reward = amount * 25;
                    break;
                case QUEST_TYPE.OPEN_WOODEN_CHEST:
                    reward = amount;
                    break;
                case QUEST_TYPE.WATCH_VIDEOS:
                    reward = amount * 50;
                    break;
            }
            // The arena difference is an int, but dividing by 10f makes it a float step. For 4500
            // gold at Leagueid 3: 45 × 1.2 × 1.2 = 64.8. The cast truncates this to 64 XP.
            return (int) (reward* multiplicator*(1+((arena-1)/10f)));
        }

        /// <summary>
        /// Does nothing unless the quest reports ready.
        /// </summary>
        private void getQuestReward(Quest quest)
        {
            if (quest.isReady())
            {
                // The RecieveReward flag guards the XP payout and sound so they happen once per
                // quest. The finish and achievement events below are outside this guard, so they
                // are published on every call where the quest is ready.
                if (!quest.RecieveReward)
                {
                    quest.RecieveReward = true;
                    this.Publish(new Assets._Scripts.Events.Sound.PlayGetValueSound(VALUE_TYPE.XP));
                    this.Publish(new PlayerGetValue(VALUE_TYPE.XP, quest.Reward_xp, true));
                }
                // The replacement is built while the player's list is unchanged, so its type
                // differs from every type currently held, including the finished quest's type if
                // it is still listed.
                this.Publish(new PlayerFinishQuest(quest, createNewQuest()));
                this.Publish(new Assets._Scripts.Events.Achievements.APlayerFinishedQuest());
            }
        }
        /// <summary>
        /// Gives a short localized title. The four card-collection types share one title, and each
        /// chest type uses its chest's display name. An unmatched type falls back to the
        /// unlocalized "No Description".
        /// </summary>
        public static string getShortDescription(QUEST_TYPE type)
        {
            switch (type)
            {
                case QUEST_TYPE.COLLECT_COMMON_CARDS:
                case QUEST_TYPE.COLLECT_RARE_CARDS:
                case QUEST_TYPE.COLLECT_EPIC_CARDS:
                case QUEST_TYPE.COLLECT_LEGENDARY_CARDS:
                    return ScriptLocalization.Quests.cardcollector;
                case QUEST_TYPE.COLLECT_GEMS:
                    return ScriptLocalization.Quests.gemscollector;
                case QUEST_TYPE.COLLECT_GOLD:
                    return ScriptLocalization.Quests.goldcollector;
                case QUEST_TYPE.COLLECT_POKALS:
                    return ScriptLocalization.Quests.trophiescollector;
                case QUEST_TYPE.OPEN_DRAFT_CHEST:
                    return openchestshortdescription(CHEST_TYPE.DRAFT);
                case QUEST_TYPE.OPEN_EPIC_CHEST:
                    return openchestshortdescription(CHEST_TYPE.EPIC);
                case QUEST_TYPE.OPEN_FORTUNE_CHEST:
                    return openchestshortdescription(CHEST_TYPE.FORTUNE);
                case QUEST_TYPE.OPEN_GIANT_CHEST:
                    return openchestshortdescription(CHEST_TYPE.GIANT);
                case QUEST_TYPE.OPEN_GOLD_CHEST:
                    return openchestshortdescription(CHEST_TYPE.GOLD);
                case QUEST_TYPE.OPEN_KING_CHEST:
                    return openchestshortdescription(CHEST_TYPE.KINGCHEST);
                case QUEST_TYPE.OPEN_LEGENDARY_CHEST:
                    return openchestshortdescription(CHEST_TYPE.LEGENDARY);
                case QUEST_TYPE.OPEN_LIGHTENING_CHEST:
                    return openchestshortdescription(CHEST_TYPE.LIGHTENING);
                case QUEST_TYPE.OPEN_LKING_CHEST:
                    return openchestshortdescription(CHEST_TYPE.LKINGCHEST);
                case QUEST_TYPE.OPEN_MAGICAL_CHEST:
                    return openchestshortdescription(CHEST_TYPE.MAGICAL);
                case QUEST_TYPE.OPEN_SILVER_CHEST:
                    return openchestshortdescription(CHEST_TYPE.SILVER);
                case QUEST_TYPE.OPEN_SUPERMAGICAL_CHEST:
                    return openchestshortdescription(CHEST_TYPE.SUPERMAGICAL);
                case QUEST_TYPE.OPEN_WOODEN_CHEST:
                    return openchestshortdescription(CHEST_TYPE.WOODEN);
                case QUEST_TYPE.WATCH_VIDEOS:
                    return ScriptLocalization.Quests.supporter;
            }
            return "No Description";
        }
        private static string openchestshortdescription(CHEST_TYPE chesttype)
        {
            // The true flag is passed through unchanged to EnumToStringConverter; both chest
            // helpers use the same call to produce the chest name.
            return EnumToStringConverter.ToString(chesttype, true);
        }

        /// <summary>
        /// Builds the full localized sentence. Collection quests fill the shared collectX format
        /// with the amount and an item label, and chest quests use the openchest format.
        /// </summary>
        public static string getDescription(QUEST_TYPE type, long amount)
        {
            switch (type)
            {
                case QUEST_TYPE.COLLECT_COMMON_CARDS:
                    return string.Format(ScriptLocalization.Quests.collectX, amount, ScriptLocalization.Rarity.commoncards);
                case QUEST_TYPE.COLLECT_EPIC_CARDS:
                    return string.Format(ScriptLocalization.Quests.collectX, amount, ScriptLocalization.Rarity.epiccards);
                case QUEST_TYPE.COLLECT_GEMS:
                    return string.Format(ScriptLocalization.Quests.collectX, amount, ScriptLocalization.CardNames.gems);
                case QUEST_TYPE.COLLECT_GOLD:
                    return string.Format(ScriptLocalization.Quests.collectX, amount, ScriptLocalization.CardNames.gold);
                case QUEST_TYPE.COLLECT_LEGENDARY_CARDS:
                    return string.Format(ScriptLocalization.Quests.collectX, amount, ScriptLocalization.Rarity.legendarycards);
                case QUEST_TYPE.COLLECT_POKALS:
                    return string.Format(ScriptLocalization.Quests.collectX, amount, ScriptLocalization.ValueTypes.trophies);
                case QUEST_TYPE.COLLECT_RARE_CARDS:
                    return string.Format(ScriptLocalization.Quests.collectX, amount, ScriptLocalization.Rarity.rarecards);
                case QUEST_TYPE.OPEN_DRAFT_CHEST:
                    return openchestdescription(CHEST_TYPE.DRAFT, amount);
                case QUEST_TYPE.OPEN_EPIC_CHEST:
                    return openchestdescription(CHEST_TYPE.EPIC, amount);
                case QUEST_TYPE.OPEN_FORTUNE_CHEST:
                    return openchestdescription(CHEST_TYPE.FORTUNE, amount);
                case QUEST_TYPE.OPEN_GIANT_CHEST:
                    return openchestdescription(CHEST_TYPE.GIANT, amount);
                case QUEST_TYPE.OPEN_GOLD_CHEST:
                    return openchestdescription(CHEST_TYPE.GOLD, amount);
                case QUEST_TYPE.OPEN_KING_CHEST:
                    return openchestdescription(CHEST_TYPE.KINGCHEST, amount);
                case QUEST_TYPE.OPEN_LEGENDARY_CHEST:
                    return openchestdescription(CHEST_TYPE.LEGENDARY, amount);
                case QUEST_TYPE.OPEN_LIGHTENING_CHEST:
                    return openchestdescription(CHEST_TYPE.LIGHTENING, amount);
                case QUEST_TYPE.OPEN_LKING_CHEST:
                    return openchestdescription(CHEST_TYPE.LKINGCHEST, amount);
                case QUEST_TYPE.OPEN_MAGICAL_CHEST:
                    return openchestdescription(CHEST_TYPE.MAGICAL, amount);
                case QUEST_TYPE.OPEN_SILVER_CHEST:
                    return openchestdescription(CHEST_TYPE.SILVER, amount);
                case QUEST_TYPE.OPEN_SUPERMAGICAL_CHEST:
                    return openchestdescription(CHEST_TYPE.SUPERMAGICAL, amount);
                case QUEST_TYPE.OPEN_WOODEN_CHEST:
                    return openchestdescription(CHEST_TYPE.WOODEN, amount);
                case QUEST_TYPE.WATCH_VIDEOS:
                    // A singular format is chosen only for exactly one video; any other amount,
                    // including 0, uses the plural format.
                    if (amount == 1)
                    {
                        return string.Format(ScriptLocalization.Quests.watchvideo, amount);
                    }
                    return string.Format(ScriptLocalization.Quests.watchvideos, amount);
            }
            return "No Description";
        }
        private static string openchestdescription(CHEST_TYPE chesttype, long amount)
        {
            // The amount is passed first and the chest name second, so the localized openchest
            // format must use those positions.
            return string.Format(ScriptLocalization.Quests.openchest, amount, EnumToStringConverter.ToString(chesttype, true));
        }
    }
}
