/*
 * Builds the list of reward cards shown when a chest is opened. openChest first asks
 * openFortuneChest, which handles a fortune chest that is not a forecast by rebuilding the
 * player's stored fortune cards, and otherwise returns null. In the null case openChest decides
 * how many distinct entries (slots) each rarity gets and draws random cards from the card service.
 * It then spreads each rarity's card total over that rarity's slots with SplittIntToInts. During a
 * fortune opening, chooseFortuneCard runs once per rarity and shares three static fields with
 * openFortuneChest, which resets them first, so those calls depend on that reset and on their own
 * order.
 */
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Cards.Rewards;
using Assets._Scripts.Entities.Chests;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets._Scripts.Services.StartUp
{
    public class ChestOpener : uFrame.Kernel.SystemService
    {
        /// <summary>
        /// Card service used for resource cards, per-rarity card pools and fortune card
        /// replacements; it is static and marked for injection, and every method here reads it.
        /// </summary>
        [uFrame.IOC.Inject]
        public static CardService cservice;
        /// <summary>
        /// Player service that supplies the stored fortune chest cards and the player's counter of
        /// fortune openings without a legendary.
        /// </summary>
        [uFrame.IOC.Inject]
        public static Events.User.PlayerService pservice;
        /// <summary>
        /// Shared with chooseFortuneCard: multiplied by fortune_cards to form the threshold for
        /// keeping a stored fortune card. It is reset to 600 per opening, raised by 900 after a
        /// replacement and lowered by 30 after a keep.
        /// </summary>
        static int fortune_card_faktor = 400;
        /// <summary>
        /// Count of stored fortune cards kept unchanged in the current opening, plus one when the
        /// legendary roll hits; a higher count makes keeping the next card more likely.
        /// </summary>
        static int fortune_cards = 0;
        /// <summary>
        /// Allows at most one card split per fortune opening; it is also set up front when a
        /// legendary is granted, which rules out a split in that opening.
        /// </summary>
        static bool have_splitt_one_card;

        /// <summary>
        /// count_* variables hold slot counts per rarity and *_safe_cards hold card totals per
        /// rarity. Each nonzero total must keep at least as many cards as slots, because
        /// SplittIntToInts rejects a total smaller than its part count.
        /// </summary>
        public static List<ChestCard> openChest(Chest chest)
        {
            List<ChestCard> cards = new List<ChestCard>();
            // A non-null result means a non-forecast fortune chest whose cards come from stored
            // data, so none of the random allocation below applies.
            List<ChestCard> fc = openFortuneChest(chest);

            if (fc != null)
            {
                return fc;
            }
            // Keyed by card Id; the resource entries use the fixed keys 0 for gold and 1 for gems.
            Dictionary<int, ChestCard> resource_reward_cards = new Dictionary<int, ChestCard>();
            Dictionary<int, ChestCard> common_reward_cards = new Dictionary<int, ChestCard>();
            Dictionary<int, ChestCard> rare_reward_cards = new Dictionary<int, ChestCard>();
            Dictionary<int, ChestCard> epic_reward_cards = new Dictionary<int, ChestCard>();
            Dictionary<int, ChestCard> legendary_reward_cards = new Dictionary<int, ChestCard>();
            // Distinct entries still to hand out; gold consumes one, gems consume none.
            int leftcards = chest.Different_cards;

            int cardcounts = chest.getCardCount();
            int gold = chest.getGold();
            if (gold > 0)
            {
                SingleChestCard gold_card = new SingleChestCard(cservice.getResscourceCardByType(CARD_TYPE.GOLD), gold);
                resource_reward_cards.Add(0, gold_card);
                leftcards -= 1;
            }
            int gems = chest.getGems();
            if (gems > 0)
            {
                SingleChestCard gem_card = new SingleChestCard(cservice.getResscourceCardByType(CARD_TYPE.GEMS), gems);
                resource_reward_cards.Add(1, gem_card);
            }

            int count_commons = 0;
            int count_rare = 0;
            int count_epic = 0;
            int count_legend = 0;

            RarityCardCount rare = chest.getRareCardCount();
            RarityCardCount epic = chest.getEpicCardCount();
            RarityCardCount legendary = chest.getLegendaryCardCount();

            int rare_safe_cards = rare.safecards;
            int epic_safe_cards = epic.safecards;
            int legendary_safe_cards = legendary.safecards;

            // Commons take whatever remains of the chest's card count after the guaranteed rare,
            // epic and legendary cards.
            int common_safe_cards = cardcounts - rare_safe_cards - epic_safe_cards - legendary_safe_cards;

            // Every rarity with a nonzero total needs at least one slot to receive its cards.
            if (rare_safe_cards > 0)
            {
                count_rare += 1;
            }
            if (epic_safe_cards > 0)
            {
                count_epic += 1;
            }
            if (legendary_safe_cards > 0)
            {
                count_legend += 1;
            }
            if (common_safe_cards > 0)
            {
                count_commons += 1;
            }
            // Example: 7 distinct entries, gold present, and nonzero commons and rares gives 7 - 1
            // - 2 = 4 slots left to allocate.
            leftcards = leftcards - count_commons - count_rare - count_epic - count_legend;

            // A lightening chest with exactly one legendary gives no commons at all.
            if (chest is LighteningChest && legendary_safe_cards == 1)
            {
                count_commons = 0;
                common_safe_cards = 0;
            }

            if (!(chest is FortuneChest))
            {
                // An extra card moves one card from the common total to rare. With slots left,
                // there is a 30 in 100 chance of an extra rare slot, and a slot is forced when
                // rares had none so the moved card has a place. The epic and legendary blocks
                // repeat this.
                if (rare.extracard && common_safe_cards > 0)
                {
                    common_safe_cards -= 1;

                    if (leftcards > 0 && UnityEngine.Random.Range(0, 100) < 30)
                    {
                        count_rare += 1;
                        leftcards -= 1;
                    }
                    rare_safe_cards += 1;
                    if (count_rare == 0)
                    {
                        count_rare += 1;
                        leftcards -= 1;
                    }
                }
                if (epic.extracard && common_safe_cards > 0)
                {
                    common_safe_cards -= 1;

                    if (leftcards > 0 && UnityEngine.Random.Range(0, 100) < 30)
                    {
                        count_epic += 1;
                        leftcards -= 1;
                    }
                    epic_safe_cards += 1;
                    if (count_epic == 0)
                    {
                        count_epic += 1;
                        leftcards -= 1;
                    }
                }
                if (legendary.extracard && common_safe_cards > 0)
                {
                    common_safe_cards -= 1;

                    if (leftcards > 0 && UnityEngine.Random.Range(0, 100) < 30)
                    {
                        count_legend += 1;
                        leftcards -= 1;
                    }
                    legendary_safe_cards += 1;
                    if (count_legend == 0)
                    {
                        count_legend += 1;
                        leftcards -= 1;
                    }
                }

                if (common_safe_cards < 0)
                {
                    Debug.LogError("COMMON CARD ERROR IS NEGATIV");
                }
                // Range(0, 1000) yields 0 to 999. So for each remaining slot, <= 400 gives rares
                // 401/1000, a fresh roll gives epics 21/1000 and then legendaries 2/1000. Each is
                // allowed only while that rarity has fewer slots than cards. The fallbacks fill
                // commons, rares, epics and legendaries in that order; when all are full the slot
                // goes unused.
                for (int i = 0; i < leftcards; i++)
                {
                    if ((UnityEngine.Random.Range(0, 1000) <= 400) && count_rare < rare_safe_cards)
                    {
                        count_rare += 1;
                    }
                    else if ((UnityEngine.Random.Range(0, 1000) <= 20) && count_epic < epic_safe_cards)
                    {
                        count_epic += 1;
                    }
                    else if ((UnityEngine.Random.Range(0, 1000) <= 1) && count_legend < legendary_safe_cards)
                    {
                        count_legend += 1;
                    }
                    else if (count_commons < common_safe_cards)
                    {
                        count_commons += 1;
                    }
                    else if (count_rare < rare_safe_cards)
                    {
                        count_rare += 1;
                    }
                    else if (count_epic < epic_safe_cards)
                    {
                        count_epic += 1;
                    }
                    else if (count_legend < legendary_safe_cards)
                    {
                        count_legend += 1;
                    }
                }
            }
            else if (leftcards > 0)
            {
                // Forecast fortune chest: at most one extra slot. Rares get 201/1000, else epics
                // 301/1000 on a new roll, else legendaries 101/1000 when the arena is high enough,
                // and epics otherwise.
                if (UnityEngine.Random.Range(0, 1000) <= 200)
                {
                    count_rare += 1;
                }
                else if (UnityEngine.Random.Range(0, 1000) <= 300)
                {
                    count_epic += 1;
                }
                else if (UnityEngine.Random.Range(0, 1000) <= 100 && chest.Arena >= CardService.MINARENAFORLEGENDARY)
                {
                    count_legend += 1;
                    // Gives the new legendary slot at least one card so the later split has a
                    // total to divide.
                    if (legendary_safe_cards == 0)
                    {
                        legendary_safe_cards += 1;
                    }
                }
                else
                {
                    count_epic += 1;
                }
            }

            // Draft chests draw two cards per slot and pair them into one entry.
            int faktor = 1;
            if (chest.IsDraft)
            {
                faktor = 2;
            }

            if (count_commons > 0)
            {
                // Ordering by a new Guid per element shuffles the pool before Take. In a draft,
                // slot i pairs cards 2i and 2i+1, and both get the slot's amount.
                List<PlayCard> commons = cservice.getAllAvailableCardsForArenaByRarity(CARD_RARITY.COMMON).OrderBy(a => Guid.NewGuid()).Take((count_commons * faktor)).ToList();

                // Example: 9 commons over 3 slots gives three positive amounts summing to 9.
                int[] common_amounts = SplittIntToInts(common_safe_cards, count_commons);
                for (int i = 0; i < count_commons; i++)
                {
                    ChestCard chest_card = null;
                    if (chest.IsDraft)
                    {
                        SingleChestCard x1 = new SingleChestCard(commons[i + i], common_amounts[i]);

                        SingleChestCard x2 = new SingleChestCard(commons[i + i + 1], common_amounts[i]);

                        chest_card = new MultiChestCard(x1, x2, common_amounts[i]);
                    }
                    else
                    {
                        chest_card = new SingleChestCard(commons[i], common_amounts[i]);
                    }
                    common_reward_cards.Add(commons[i].Id, chest_card);
                }
            }
            if (count_rare > 0)
            {
                List<PlayCard> rares = cservice.getAllAvailableCardsForArenaByRarity(CARD_RARITY.RARE).OrderBy(a => Guid.NewGuid()).Take((count_rare * faktor)).ToList();
                int[] rare_amounts = SplittIntToInts(rare_safe_cards, count_rare);
                for (int i = 0; i < count_rare; i++)
                {
                    ChestCard chest_card = null;

                    if (chest.IsDraft)
                    {
                        SingleChestCard x1 = new SingleChestCard(rares[i + i], rare_amounts[i]);
                        SingleChestCard x2 = new SingleChestCard(rares[i + i + 1], rare_amounts[i]);

                        chest_card = new MultiChestCard(x1, x2, rare_amounts[i]);
                    }
                    else if (!(chest is FortuneChest))
                    {
                        chest_card = new SingleChestCard(rares[i], rare_amounts[i]);
                    }
                    else
                    {
                        // For a fortune chest, each rare slot shows the full rare total instead of
                        // a split share; the epic branch below does the same.
                        chest_card = new SingleChestCard(rares[i], rare_safe_cards);
                    }

                    rare_reward_cards.Add(rares[i].Id, chest_card);
                }
            }
            if (count_epic > 0)
            {
                List<PlayCard> epics = cservice.getAllAvailableCardsForArenaByRarity(CARD_RARITY.EPIC).OrderBy(a => Guid.NewGuid()).Take((count_epic * faktor)).ToList();
                int[] epic_amounts = SplittIntToInts(epic_safe_cards, count_epic);
                for (int i = 0; i < count_epic; i++)
                {
                    ChestCard chest_card = null;
                    if (chest.IsDraft)
                    {
                        SingleChestCard x1 = new SingleChestCard(epics[i + i], epic_amounts[i]);

                        SingleChestCard x2 = new SingleChestCard(epics[i + i + 1], epic_amounts[i]);

                        chest_card = new MultiChestCard(x1, x2, epic_amounts[i]);
                    }
                    else if (!(chest is FortuneChest))
                    {
                        chest_card = new SingleChestCard(epics[i], epic_amounts[i]);
                    }
                    else
                    {
                        chest_card = new SingleChestCard(epics[i], epic_safe_cards);
                    }
                    epic_reward_cards.Add(epics[i].Id, chest_card);
                }
            }
            if (count_legend > 0)
            {
                List<PlayCard> legends = cservice.getAllAvailableCardsForArenaByRarity(CARD_RARITY.LEGENDARY).OrderBy(a => Guid.NewGuid()).Take((count_legend * faktor)).ToList();
                int[] legend_amounts = SplittIntToInts(legendary_safe_cards, count_legend);
                for (int i = 0; i < count_legend; i++)
                {
                    ChestCard chest_card = null;
                    if (chest.IsDraft)
                    {
                        SingleChestCard x1 = new SingleChestCard(legends[i + i], legend_amounts[i]);

                        SingleChestCard x2 = new SingleChestCard(legends[i + i + 1], legend_amounts[i]);

                        chest_card = new MultiChestCard(x1, x2, legend_amounts[i]);
                    }
                    else
                    {
                        chest_card = new SingleChestCard(legends[i], legend_amounts[i]);
                    }
                    legendary_reward_cards.Add(legends[i].Id, chest_card);
                }
            }

            // Final order: resources first, then commons, rares and epics in random order, with
            // legendaries always last.
            cards.AddRange(resource_reward_cards.Select(x => x.Value).ToList());
            List<ChestCard> shuffled_cards = new List<ChestCard>();
            shuffled_cards.AddRange(common_reward_cards.Select(x => x.Value).ToList());
            shuffled_cards.AddRange(rare_reward_cards.Select(x => x.Value).ToList());
            shuffled_cards.AddRange(epic_reward_cards.Select(x => x.Value).ToList());
            Utils.ShuffleList.Shuffle(shuffled_cards);
            int shuffled_count = shuffled_cards.Count();
            for (int i = 0; i < shuffled_count; i++)
            {
                cards.Add(shuffled_cards[i]);
            }

            cards.AddRange(legendary_reward_cards.Select(x => x.Value).ToList());

            return cards;
        }

        /// <summary>
        /// Returns null for any chest that is not a fortune chest, and for a forecast one, so
        /// openChest can tell whether to allocate cards itself.
        /// </summary>
        static List<ChestCard> openFortuneChest(Chest chest)
        {
            if (chest is FortuneChest)
            {
                FortuneChest f_chest = chest as FortuneChest;
                if (!f_chest.IsChestForcast)
                {
                    List<ChestCard> datas = pservice.getFortuneChestCards();
                    List<ChestCard> cards = new List<ChestCard>();

                    // Resource cards from the stored data pass through unchanged.
                    List<ChestCard> resources = datas.Where(x => x.Rewardcard.card is RessourceCard).ToList();
                    cards.AddRange(resources);

                    // Every stored play card starts in this exclusion list, so a replacement never
                    // repeats a card already in the stored set.
                    List<PlayCard> used_cards_not_use_again = datas.Where(x => x.Rewardcard.card is PlayCard).Select(x => x.Rewardcard.card as PlayCard).ToList();
                    List<ChestCard> cards_commons = datas.Where(x => x.Rewardcard.card is PlayCard && (x.Rewardcard.card as PlayCard).Rarity == CARD_RARITY.COMMON).ToList();
                    List<ChestCard> cards_rare = datas.Where(x => x.Rewardcard.card is PlayCard && (x.Rewardcard.card as PlayCard).Rarity == CARD_RARITY.RARE).ToList();
                    List<ChestCard> cards_epic = datas.Where(x => x.Rewardcard.card is PlayCard && (x.Rewardcard.card as PlayCard).Rarity == CARD_RARITY.EPIC).ToList();
                    List<ChestCard> cards_legendary = datas.Where(x => x.Rewardcard.card is PlayCard && (x.Rewardcard.card as PlayCard).Rarity == CARD_RARITY.LEGENDARY).ToList();

                    // Gold is added from the chest itself, after the stored resources.
                    int gold = chest.getGold();
                    if (gold > 0)
                    {
                        SingleChestCard gold_card = new SingleChestCard(cservice.getResscourceCardByType(CARD_TYPE.GOLD), gold);
                        cards.Add(gold_card);
                    }

                    // Resets the state shared with chooseFortuneCard before any card of this
                    // opening is chosen.
                    fortune_cards = 0;
                    have_splitt_one_card = false;
                    fortune_card_faktor = 600;
                    // The legendary chance grows with the player's counter: counter times 100 out
                    // of 1000. A counter of 0 never hits, 4 hits 40%, and 10 or more always hits.
                    // A hit resets the counter and blocks splitting; a miss increments it and
                    // clears the legendary list so none is awarded.
                    if (UnityEngine.Random.Range(0, 1000) < pservice.Player.Fortune_chest_opening_without_legendary * 100)
                    {
                        pservice.Player.Fortune_chest_opening_without_legendary = 0;
                        have_splitt_one_card = true;
                        fortune_cards++;
                    }
                    else
                    {
                        pservice.Player.Fortune_chest_opening_without_legendary++;
                        cards_legendary.Clear();
                    }

                    bool have_safe_common = false;
                    bool have_safe_rare = false;
                    bool have_safe_epic = false;
                    // The int overload excludes its maximum, so exactly one of commons, rares and
                    // epics is chosen as safe from replacement.
                    switch (UnityEngine.Random.Range(0, 3))
                    {
                        case 0:
                            have_safe_common = true;
                            break;
                        case 1:
                            have_safe_rare = true;
                            break;
                        case 2:
                            have_safe_epic = true;
                            break;
                    }

                    // The order matters because fortune_cards and fortune_card_faktor carry over
                    // from one call to the next.
                    chooseFortuneCard(cards_commons, used_cards_not_use_again, cards, have_safe_common);
                    chooseFortuneCard(cards_rare, used_cards_not_use_again, cards, have_safe_rare);
                    chooseFortuneCard(cards_epic, used_cards_not_use_again, cards, have_safe_epic);
                    chooseFortuneCard(cards_legendary, used_cards_not_use_again, cards, false);
                    
                    if(fortune_cards == 0)
                    {
                        Debug.Log("");
                    }
                    return cards;
                }
            }
            return null;
        }

        /// <summary>
        /// Picks one random stored card of a rarity. Non-legendaries are kept or swapped for a
        /// replacement, then the result is added, split in two at most once per opening. An empty
        /// list adds nothing and leaves the shared state unchanged.
        /// </summary>
        static void chooseFortuneCard(List<ChestCard> choose_from_Cards, List<PlayCard> used_cards_not_use_again, List<ChestCard> reward_cards, bool havesafefortune)
        {
            if (choose_from_Cards.Count > 0)
            {
                int i = UnityEngine.Random.Range(0, choose_from_Cards.Count);
                ChestCard x = choose_from_Cards[i];
                PlayCard rewardcard = (x.Rewardcard.card as PlayCard);
                PlayCard usingcard = null;
                if (rewardcard.Rarity != CARD_RARITY.LEGENDARY)
                {
                    // Trace with no legendary: fortune_cards is 0, so the threshold is 0 and a
                    // non-safe common is swapped unless the roll is 0. If the common was safe and
                    // kept, fortune_cards becomes 1 and the factor 570, so a non-safe rare is
                    // swapped only when the roll exceeds 570 (429/1000). After a swap the factor
                    // jumps to 1470, so the next card with fortune_cards at 1 is always kept.
                    if (UnityEngine.Random.Range(0, 1000) > (fortune_cards * fortune_card_faktor) && !havesafefortune)
                    {
                        usingcard = cservice.changeFortuneCard(rewardcard, used_cards_not_use_again);
                        used_cards_not_use_again.Add(usingcard);
                        fortune_card_faktor += 900;
                    }
                    else
                    {
                        usingcard = rewardcard;
                        fortune_cards++;
                        fortune_card_faktor -= 30;
                    }
                }
                else
                {
                    // Legendaries are never replaced and leave both counters untouched.
                    usingcard = rewardcard;
                }

                // Only one split per opening, only for amounts above one, and only on a 50 in 100
                // roll. The second card is a replacement excluded from later choices.
                if (!have_splitt_one_card && x.Value > 1 && UnityEngine.Random.Range(0, 100) < 50)
                {
                    have_splitt_one_card = true;
                    PlayCard sec_card = cservice.changeFortuneCard(usingcard, used_cards_not_use_again);
                    used_cards_not_use_again.Add(sec_card);

                    // The two shares are each at least one and sum to the stored amount, so
                    // splitting never changes the card total.
                    int[] split_amounts = SplittIntToInts(x.Value, 2);

                    reward_cards.Add(new SingleChestCard(usingcard, split_amounts[0]));
                    reward_cards.Add(new SingleChestCard(sec_card, split_amounts[1]));
                }
                else
                {                    
                    reward_cards.Add(new SingleChestCard(usingcard, x.Value));
                }

            }
        }
        /// <summary>
        /// Returns splittpartscount positive parts that sum to cardcounts, randomly uneven. It logs
        /// and returns null when there are fewer cards than parts.
        /// </summary>
        public static int[] SplittIntToInts(int cardcounts, int splittpartscount)
        {
            if (cardcounts < splittpartscount)
            {
                Debug.LogError("Int Splitt Error: Value darf nicht kleiner sein als counts.(Value,Counts):(" + cardcounts + "," + splittpartscount + ")");
                return null;
            }
            int v_left_cards = cardcounts;
            int[] parts = new int[splittpartscount];

            // Every part starts at the floor share; the remainder is added at the end.
            int startv = (v_left_cards / splittpartscount);

            if (startv == 0)
            {
                startv = 1;
            }

            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] += startv;
                v_left_cards -= 1;
            }

            // Two passes move random amounts from each part to a random part, possibly itself. A
            // move happens only if the donor keeps at least one, so the sum and positivity are
            // preserved.
            for (int z = 0; z < 2; z++)
            {
                for (int i = 0; i < splittpartscount; i++)
                {
                    int a = UnityEngine.Random.Range(0, parts.Length);
                    // The int overload excludes its maximum and returns min when both are equal. A
                    // part of 3 gives Range(1, 1) = 1; a part of 6 gives 1 or 2.
                    int b = UnityEngine.Random.Range(1, (parts[i] / 2));

                    if ((parts[i] - b) >= 1)
                    {
                        parts[i] -= b;
                        parts[a] += b;
                    }
                }
            }

            int sum = 0;
            for (int i = 0; i < parts.Length; i++)
            {
                sum += parts[i];
            }

            // Example: 10 into 3 starts as 3, 3, 3 with sum 9, so a rest of 1 goes to the first
            // part whose value plus rest exceeds one, restoring the total of 10.
            int rest = cardcounts - sum;
            for (int i = 0; i < parts.Length; i++)
            {
                if (((parts[i] + rest) > 1))
                {
                    parts[i] += rest;
                    break;
                }
            }
            return parts;

        }
    }
}
