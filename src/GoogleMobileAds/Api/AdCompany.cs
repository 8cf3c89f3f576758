/*
 * Ad sources numbered from 1, running from Admob at 1 to HeyzapReward at 7.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public enum AdCompany
    {
        Admob = 1,
        HeyzapInter,
        Chartboost,
        HeyzapVid,
        UnityVid,
        ChartboostReward,
        HeyzapReward
    }
}
