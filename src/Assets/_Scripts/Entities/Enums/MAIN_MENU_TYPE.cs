namespace Assets._Scripts.Entities.Enums
{
    public enum MAIN_MENU_TYPE
    {
        SHOP,
        CARDS,
        BATTLE,
        SOCIAL,
        EVENTS
    }
}
