namespace Assets._Scripts.Entities.Enums
{
    public enum ONLINE_PANEL_STATE
    {
        IDLE,
        LOADING,
        FAILEDTOLOAD,
        LOADED
    }
}
