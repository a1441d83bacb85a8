namespace Assets._Scripts.Entities.Enums
{
    public enum SLIDER_ICON_TYPE
    {
        BLUEARROW,
        GREENARROW,
        CARDMAX
    }
}
