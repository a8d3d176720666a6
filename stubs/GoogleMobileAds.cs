/*
 * Empty stand-ins for the three Google Mobile Ads plugin types that src/GoogleMobileAds/Common names:
 * the ad service is not here, and nothing in the game calls those interfaces.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}
