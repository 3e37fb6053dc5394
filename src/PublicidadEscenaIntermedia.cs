/*
 * Intermediate scene that shows an AdMob interstitial if one is ready, then loads
 * PantallaMenuInicio after 2 seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PublicidadEscenaIntermedia : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        // WaitForSeconds counts scaled time, so timeScale must be nonzero for the wait to end.
        Time.timeScale = 1f;
        AudioListener.volume = 1f;
        Publicidad.MostrarIntersticialAdmob();
        yield return new WaitForSeconds(2f);
        Application.LoadLevel("PantallaMenuInicio");
    }
}
