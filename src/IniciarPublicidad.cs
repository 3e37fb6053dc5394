/*
 * Calls the three Publicidad setup methods once at start: AppBrain, then the AdMob interstitial,
 * then the banner.
 */
using UnityEngine;

public class IniciarPublicidad : MonoBehaviour
{
    void Start()
    {
        Publicidad.IniciarAppBrain();
        Publicidad.IniciarIntersticialAdmob();
        Publicidad.IniciarBannerPublicidad();
    }
}
