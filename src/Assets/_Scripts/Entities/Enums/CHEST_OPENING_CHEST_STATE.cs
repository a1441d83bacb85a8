namespace Assets._Scripts.Entities.Enums
{
    public enum CHEST_OPENING_CHEST_STATE
    {
        IDLE,
        CHEST_COME_IN,
        WAIT_FOR_OPEN,
        SHOW_CARDS,
        WAIT_FOR_LAST_CLICK,
        CLOSED
    }
}
