/*
 * Draws a LOADING... label with a skin scaled to the screen once ActivarLoading sets the flag;
 * sizes are worked out once in Awake.
 */
using UnityEngine;

public class GUILoading : MonoBehaviour
{

	public bool Activar;
	float Ancho_GUI, Alto_GUI, Posicion_X, Posicion_Y;
	public GUISkin MiSkin;

	public void Awake ()
	{

		EstablecerParametrosOnGUI ();
	}
	

	public void OnGUI ()
	{

		if (Activar == true) {
			
			GUI.skin = MiSkin;
			GUI.Label (new Rect (Posicion_X, Posicion_Y, Ancho_GUI, Alto_GUI), "LOADING...");
			
		}
	}

	public void ActivarLoading ()
	{

		Activar = true;
	}

	public void EstablecerParametrosOnGUI ()
	{

		Ancho_GUI = Screen.width;
		Alto_GUI = Screen.height / 10;
		Posicion_X = Screen.width * 0.05f;
		// Y also uses screen width, so an 800-wide screen gives a 40, 40 margin and a font size of
		// 26.
		Posicion_Y = Screen.width * 0.05f;
		MiSkin.label.fontSize = Screen.width / 30;
		
	}
}
