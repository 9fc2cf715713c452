/*
 * Declares three gender values; Unknown is zero and so the default.
 */
using GoogleMobileAds.Common;
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
