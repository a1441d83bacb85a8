namespace Assets._Scripts.Entities.Enums
{
    public static class EnumConvertToEnum
    {
        public static QUEST_TYPE ConvertChestToQuest(CHEST_TYPE type)
        {
            switch (type)
            {
                case CHEST_TYPE.WOODEN:
                    return QUEST_TYPE.OPEN_WOODEN_CHEST;
                case CHEST_TYPE.SILVER:
                    return QUEST_TYPE.OPEN_SILVER_CHEST;
                case CHEST_TYPE.GOLD:
                    return QUEST_TYPE.OPEN_GOLD_CHEST;
                case CHEST_TYPE.MAGICAL:
                    return QUEST_TYPE.OPEN_MAGICAL_CHEST;
                case CHEST_TYPE.GIANT:
                    return QUEST_TYPE.OPEN_GIANT_CHEST;
                case CHEST_TYPE.EPIC:
                    return QUEST_TYPE.OPEN_EPIC_CHEST;
                case CHEST_TYPE.SUPERMAGICAL:
                    return QUEST_TYPE.OPEN_SUPERMAGICAL_CHEST;
                case CHEST_TYPE.LEGENDARY:
                    return QUEST_TYPE.OPEN_LEGENDARY_CHEST;
                case CHEST_TYPE.KINGCHEST:
                    return QUEST_TYPE.OPEN_KING_CHEST;
                case CHEST_TYPE.LKINGCHEST:
                    return QUEST_TYPE.OPEN_LKING_CHEST;
                case CHEST_TYPE.DRAFT:
                    return QUEST_TYPE.OPEN_DRAFT_CHEST;
                case CHEST_TYPE.LIGHTENING:
                    return QUEST_TYPE.OPEN_LIGHTENING_CHEST;
                case CHEST_TYPE.FORTUNE:
                    return QUEST_TYPE.OPEN_FORTUNE_CHEST;
            }
            return QUEST_TYPE.NONE;
        }

        public static QUEST_TYPE ConvertCardRarityToQuest(CARD_RARITY rarity)
        {
            switch (rarity)
            {
                case CARD_RARITY.COMMON:
                    return QUEST_TYPE.COLLECT_COMMON_CARDS;
                case CARD_RARITY.RARE:
                    return QUEST_TYPE.COLLECT_RARE_CARDS;
                case CARD_RARITY.EPIC:
                    return QUEST_TYPE.COLLECT_EPIC_CARDS;
                case CARD_RARITY.LEGENDARY:
                    return QUEST_TYPE.COLLECT_LEGENDARY_CARDS;
            }
            return QUEST_TYPE.NONE;
        }

        public static QUEST_TYPE ConvertValueTypeToQuest(VALUE_TYPE type)
        {
            switch (type)
            {
                case VALUE_TYPE.GOLD:
                    return QUEST_TYPE.COLLECT_GOLD;
                case VALUE_TYPE.GEMS:
                    return QUEST_TYPE.COLLECT_GEMS;
                case VALUE_TYPE.POKAL:
                    return QUEST_TYPE.COLLECT_POKALS;
                case VALUE_TYPE.ADS:
                    return QUEST_TYPE.WATCH_VIDEOS;
            }
            return QUEST_TYPE.NONE;
        }

        public static VALUE_TYPE ConvertCinemaRewardTypeToValueType(CINEMA_REWARD_TYPE type)
        {
            switch (type)
            {
                case CINEMA_REWARD_TYPE.GOLD:
                    return VALUE_TYPE.GOLD;
                case CINEMA_REWARD_TYPE.GEMS:
                    return VALUE_TYPE.GEMS;
                case CINEMA_REWARD_TYPE.CARD:
                    return VALUE_TYPE.CARD;
            }
            return VALUE_TYPE.NONE;
        }

        public static VALUE_TYPE ConvertTournamentCostTypeToValueType(TOURNAMENT_COST_TYPE type)
        {
            switch (type)
            {
                case TOURNAMENT_COST_TYPE.GOLD:
                    return VALUE_TYPE.GOLD;
                case TOURNAMENT_COST_TYPE.GEMS:
                    return VALUE_TYPE.GEMS;
            }
            return VALUE_TYPE.NONE;
        }
    }
}
