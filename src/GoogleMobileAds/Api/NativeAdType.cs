/*
 * Kinds of native ad that a loader can request; only custom templates are listed.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
