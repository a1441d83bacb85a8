namespace Assets._Scripts.Entities.Enums
{
    public enum CHEST_OPENING_CARD_STATE
    {
        NONE,
        FLOW_IN,
        FLOW_IN_READY,
        SHOW_VALUES,
        WAIT_FOR_CHOOSE,
        CHOOSEN_SET_REWARD,
        SHOW_CHOOSEN_CARD,
        FLOW_OUT,
        FLOW_OUT_READY
    }
}
