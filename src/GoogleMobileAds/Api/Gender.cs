/*
 * Gender values for targeting an ad request; Unknown is the zero value.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
