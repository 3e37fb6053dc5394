// Stand-in for the AdMob Android plug-in (AdMobAndroid, AdMobAndroidAd, AdMobAdPlacement). No ad
// service is reached: each call prints one `ad: ...` line. An interstitial is ready once
// requested, until it is shown.
using UnityEngine;

public enum AdMobAndroidAd { smartBanner }

public enum AdMobAdPlacement { BottomCenter }

public static class AdMobAndroid
{
    static bool intersticialListo;

    public static void createBanner(string unidad, AdMobAndroidAd tipo, AdMobAdPlacement lugar)
    {
        Motor.Escribir("ad: createBanner " + unidad + " " + tipo + " " + lugar);
    }

    public static void hideBanner(bool ocultar)
    {
        Motor.Escribir("ad: hideBanner " + ocultar.ToString().ToLowerInvariant());
    }

    public static void requestInterstital(string unidad)
    {
        Motor.Escribir("ad: requestInterstital " + unidad);
        intersticialListo = true;
    }

    public static bool isInterstitalReady()
    {
        return intersticialListo;
    }

    public static void displayInterstital()
    {
        Motor.Escribir("ad: displayInterstital");
        intersticialListo = false;
    }
}
