using Assets._Scripts.Entities.Cards.Rewards;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Values;

namespace Assets._Scripts.Entities.Chests
{
    public class Chest
    {
        private ChestData data;
        private int arena;

        public Chest(CHEST_TYPE type, int arena)
        {
            data = ChestData.load(type);
            this.arena = arena;
        }

        public static Chest create(CHEST_TYPE type, int arena)
        {
            switch (type)
            {
                case CHEST_TYPE.FORTUNE:
                    return new FortuneChest(arena, false);
                case CHEST_TYPE.LIGHTENING:
                    return new LighteningChest(arena);
                default:
                    return new Chest(type, arena);
            }
        }

        public CHEST_TYPE Type => data.type;

        public ChestData Data => data;

        public Cost Cost => data.cost;

        public int Arena => arena;

        public bool IsDraft => Type == CHEST_TYPE.DRAFT;

        public int Different_cards => data.different_cards;

        public int getCardCount()
        {
            return data.cards + data.cards_per_arena * arena;
        }

        public int getGold()
        {
            return data.gold + data.gold_per_arena * arena;
        }

        public int getGems()
        {
            return data.gems;
        }

        public RarityCardCount getRareCardCount()
        {
            return getRarityCardCount(data.rare);
        }

        public RarityCardCount getEpicCardCount()
        {
            return getRarityCardCount(data.epic);
        }

        public RarityCardCount getLegendaryCardCount()
        {
            return getRarityCardCount(data.legendary);
        }

        private RarityCardCount getRarityCardCount(float percard)
        {
            float expected = getCardCount() * percard;
            int safecards = (int)expected;
            return new RarityCardCount(safecards, UnityEngine.Random.Range(0, 1000) < (expected - safecards) * 1000);
        }
    }
}
