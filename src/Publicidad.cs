/*
 * Static entry points that other code calls to create, show and hide an AdMob banner, to request
 * and show an AdMob interstitial, and to start and show AppBrain ads through their Android
 * plugins.
 */
using System;
using UnityEngine;

[Serializable]
public class Publicidad : MonoBehaviour
{
    public static void IniciarBannerPublicidad()
    {
        AdMobAndroid.createBanner("YOUR_ADMOB_BANNER_UNIT_ID", AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);
        AdMobAndroid.hideBanner(false);
    }

    public static void MostrarBannerPublicidad()
    {
        AdMobAndroid.hideBanner(false);
    }

    public static void OcultarBannerPublicidad()
    {
        AdMobAndroid.hideBanner(true);
    }

    /// <summary>
    /// Only starts the request; MostrarIntersticialAdmob shows the ad later, and only once the
    /// plugin reports it ready, otherwise it does nothing.
    /// </summary>
    public static void IniciarIntersticialAdmob()
    {
        AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
    }

    public static void MostrarIntersticialAdmob()
    {
        if (!AdMobAndroid.isInterstitalReady())
            return;
        AdMobAndroid.displayInterstital();
    }

    public static void IniciarAppBrain()
    {
        AppLift.AppBrain.Init();
    }

    public static void MostrarAppBrain()
    {
        AppLift.AppBrain.GetAds().ShowInterstitial(false);
    }
}
