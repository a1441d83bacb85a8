namespace Assets._Scripts.Utils.Language.Events
{
    public class ShowLanguagePanel
    {
    }
}
