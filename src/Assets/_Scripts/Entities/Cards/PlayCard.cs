using System;
using System.Collections.Generic;
using Assets._Scripts.Entities.Cards.Attributes;
using Assets._Scripts.Entities.Enums;

namespace Assets._Scripts.Entities.Cards
{
    public class PlayCard : Card
    {
        // per rarity, index = current card level (index 0 unused): cards, gold and xp for the upgrade to the next level
        private static readonly Dictionary<CARD_RARITY, int[]> reqiredcards = new Dictionary<CARD_RARITY, int[]>
        {
            { CARD_RARITY.COMMON, new[] { 0, 2, 4, 10, 20, 50, 100, 200, 400, 800, 1000, 2000, 5000 } },
            { CARD_RARITY.RARE, new[] { 0, 2, 4, 10, 20, 50, 100, 200, 400, 800, 1000 } },
            { CARD_RARITY.EPIC, new[] { 0, 2, 4, 10, 20, 50, 100, 200 } },
            { CARD_RARITY.LEGENDARY, new[] { 0, 2, 4, 10, 20 } },
        };

        private static readonly Dictionary<CARD_RARITY, int[]> reqiredgold = new Dictionary<CARD_RARITY, int[]>
        {
            { CARD_RARITY.COMMON, new[] { 0, 5, 20, 50, 150, 400, 1000, 2000, 4000, 8000, 20000, 50000, 100000 } },
            { CARD_RARITY.RARE, new[] { 0, 50, 150, 400, 1000, 2000, 4000, 8000, 20000, 50000, 100000 } },
            { CARD_RARITY.EPIC, new[] { 0, 400, 2000, 4000, 8000, 20000, 50000, 100000 } },
            { CARD_RARITY.LEGENDARY, new[] { 0, 5000, 20000, 50000, 100000 } },
        };

        private static readonly Dictionary<CARD_RARITY, int[]> gainedexp = new Dictionary<CARD_RARITY, int[]>
        {
            { CARD_RARITY.COMMON, new[] { 0, 4, 5, 6, 10, 25, 50, 100, 200, 400, 600, 800, 1600 } },
            { CARD_RARITY.RARE, new[] { 0, 6, 10, 25, 50, 100, 200, 400, 600, 800, 1600 } },
            { CARD_RARITY.EPIC, new[] { 0, 25, 100, 200, 400, 600, 800, 1600 } },
            { CARD_RARITY.LEGENDARY, new[] { 0, 250, 600, 800, 1600 } },
        };

        private int id;
        private CARD_RARITY rarity;
        private int arena;
        private int elixir;
        private PlayerCard pcard;
        private List<ICardAttribute> attributes = new List<ICardAttribute>();

        public PlayCard()
        {
        }

        public int Id { get => id; set => id = value; }

        public CARD_RARITY Rarity { get => rarity; set => rarity = value; }

        public int Arena { get => arena; set => arena = value; }

        public int Elixir { get => elixir; set => elixir = value; }

        public PlayerCard Pcard { get => pcard; set => pcard = value; }

        public List<ICardAttribute> Attributes { get => attributes; set => attributes = value; }

        public int[] GainedExpForUpgrade => gainedexp[Rarity];

        public int MaxLevel => reqiredcards[Rarity].Length;

        public int MaxCardToHoldOnMax => reqiredcards[Rarity][MaxLevel - 1];

        private int currentLevel => pcard == null ? 1 : Math.Min((int)pcard.Level, MaxLevel - 1);

        public string getElixirCost()
        {
            return Elixir.ToString();
        }

        public bool isMaxLevel()
        {
            return pcard != null && pcard.Level >= MaxLevel;
        }

        public bool canUpgrade()
        {
            return pcard != null && !isMaxLevel() && pcard.Amount >= getReqiredCardsForUpgrade();
        }

        public int getReqiredCardsForUpgrade()
        {
            return reqiredcards[Rarity][currentLevel];
        }

        public int getReqiredGoldForUpgrade()
        {
            return reqiredgold[Rarity][currentLevel];
        }

        public long getCurentCardAmount()
        {
            return pcard == null ? 0 : pcard.Amount;
        }
    }
}
