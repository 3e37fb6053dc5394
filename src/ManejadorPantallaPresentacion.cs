/*
 * Waits until more than 1.5 seconds of real time have passed since startup, then loads
 * PantallaMenuInicio once; the cleared flag keeps later frames from asking again.
 */
using System;

[Serializable]
public class ManejadorPantallaPresentacion : UnityEngine.MonoBehaviour
    {
        private float TiempoEsperaInicioJuego = 1.5f;
        private bool CargarMenuInicio = true;

        public virtual void Update()
        {
            if (UnityEngine.Time.realtimeSinceStartup > TiempoEsperaInicioJuego)
            {
                if (CargarMenuInicio == true)
                {
                    if (CargarMenuInicio == true)
                    {
						CargarMenuInicio = false;
						 
						UnityEngine.Application.LoadLevel("PantallaMenuInicio");
                    }
                }
            }
        }
    }
