namespace Assets._Scripts.Entities.Enums
{
    public enum SHOP_ITEM_TYPE
    {
        FREE_100_GOLD,
        GOLD_1000,
        GOLD_10000,
        GOLD_100000,
        POKALBOOSTER,
        POPUPADSBOOSTER,
        SPINNER
    }
}
