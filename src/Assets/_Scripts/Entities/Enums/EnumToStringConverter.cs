using I2.Loc;

namespace Assets._Scripts.Entities.Enums
{
    public static class EnumToStringConverter
    {
        public static string ToString(INFO_MESSAGE_TYPE type)
        {
            return ScriptLocalization.Get("Infos/" + type);
        }

        public static string ToString(CHEST_TYPE type, bool withchest)
        {
            switch (type)
            {
                case CHEST_TYPE.WOODEN:
                    return withchest ? ScriptLocalization.Chests.woodenchest : ScriptLocalization.Chests.wooden;
                case CHEST_TYPE.SILVER:
                    return withchest ? ScriptLocalization.Chests.silverchest : ScriptLocalization.Chests.silver;
                case CHEST_TYPE.GOLD:
                    return withchest ? ScriptLocalization.Chests.goldchest : ScriptLocalization.Chests.gold;
                case CHEST_TYPE.GIANT:
                    return withchest ? ScriptLocalization.Chests.giantchest : ScriptLocalization.Chests.giant;
                case CHEST_TYPE.MAGICAL:
                    return withchest ? ScriptLocalization.Chests.magicalchest : ScriptLocalization.Chests.magical;
                case CHEST_TYPE.SUPERMAGICAL:
                    return withchest ? ScriptLocalization.Chests.supermagicalchest : ScriptLocalization.Chests.supermagical;
                case CHEST_TYPE.EPIC:
                    return withchest ? ScriptLocalization.Chests.epicchest : ScriptLocalization.Chests.epic;
                case CHEST_TYPE.LEGENDARY:
                    return withchest ? ScriptLocalization.Chests.legendarychest : ScriptLocalization.Chests.legendary;
                case CHEST_TYPE.KINGCHEST:
                    return withchest ? ScriptLocalization.Chests.kingchest : ScriptLocalization.Chests.king;
                case CHEST_TYPE.LKINGCHEST:
                    return withchest ? ScriptLocalization.Chests.legendarykingchest : ScriptLocalization.Chests.legendaryking;
                case CHEST_TYPE.DRAFT:
                    return withchest ? ScriptLocalization.Chests.draftchest : ScriptLocalization.Chests.draft;
                case CHEST_TYPE.LIGHTENING:
                    return withchest ? ScriptLocalization.Chests.lighningchest : ScriptLocalization.Chests.lightning;
                case CHEST_TYPE.FORTUNE:
                    return withchest ? ScriptLocalization.Chests.fortunechest : ScriptLocalization.Chests.fortune;
                case CHEST_TYPE.CROWN:
                    return withchest ? ScriptLocalization.Chests.crownchest : ScriptLocalization.Chests.crown;
                case CHEST_TYPE.TOURNEMENT500_1ST:
                case CHEST_TYPE.TOURNEMENT2000_1ST:
                case CHEST_TYPE.TOURNEMENT10000_1ST:
                    return withchest ? ScriptLocalization.Chests.tournementchest : ScriptLocalization.Chests.tournement;
            }
            return type.ToString();
        }

        public static string YourValueString(VALUE_TYPE type)
        {
            switch (type)
            {
                case VALUE_TYPE.GOLD:
                    return ScriptLocalization.CardType.yourgold;
                case VALUE_TYPE.GEMS:
                    return ScriptLocalization.CardType.yourgems;
                case VALUE_TYPE.POKAL:
                    return ScriptLocalization.CardType.yourtrophies;
            }
            return string.Empty;
        }
    }
}
