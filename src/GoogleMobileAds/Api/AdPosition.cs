/*
 * Declares seven anchor positions, from Top to Center, used when creating ad views.
 */
using GoogleMobileAds.Common;
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
