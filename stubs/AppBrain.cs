// Stand-in for the AppBrain ad SDK (AppLift.AppBrain). No ad service is reached: each call prints
// one `ad: ...` line.
using UnityEngine;

namespace AppLift
{
    public static class AppBrain
    {
        public static void Init()
        {
            Motor.Escribir("ad: AppBrain.Init");
        }

        public static Anuncios GetAds()
        {
            return new Anuncios();
        }
    }

    public class Anuncios
    {
        public void ShowInterstitial(bool unused)
        {
            Motor.Escribir("ad: AppBrain.ShowInterstitial");
        }
    }
}
