/*
 * Six screen anchors for an ad; Top is zero, the default.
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
    }
}
