using Assets._Scripts.Entities.Enums;

public static class TextMeshImage
{
    public static readonly string gold = "<sprite name=\"gold\">";
    private static readonly string gems = "<sprite name=\"gems\">";
    private static readonly string xp = "<sprite name=\"xp\">";
    private static readonly string pokal = "<sprite name=\"pokal\">";
    private static readonly string crown = "<sprite name=\"crown\">";
    private static readonly string card = "<sprite name=\"card\">";
    public static readonly string loading = "<sprite name=\"loading\">";

    public static string getIconByEnumValue(VALUE_TYPE type)
    {
        switch (type)
        {
            case VALUE_TYPE.GOLD:
                return gold;
            case VALUE_TYPE.GEMS:
                return gems;
            case VALUE_TYPE.XP:
                return xp;
            case VALUE_TYPE.POKAL:
                return pokal;
            case VALUE_TYPE.CROWN:
                return crown;
            case VALUE_TYPE.CARD:
                return card;
        }
        return string.Empty;
    }
}
