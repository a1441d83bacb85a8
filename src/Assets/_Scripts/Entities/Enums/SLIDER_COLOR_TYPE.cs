namespace Assets._Scripts.Entities.Enums
{
    public enum SLIDER_COLOR_TYPE
    {
        BLUE,
        GREEN,
        RED
    }
}
