/*
 * An internal class with no fields or methods, meaningful only by its type.
 */
namespace Assets._Scripts.Events.Ads
{
    class RequestInterstitial
    {
    }
}
