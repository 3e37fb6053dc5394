using System;
using UnityEngine;

[Serializable]
public class ManejadorPantallaAbout : MonoBehaviour
{
	public GameObject BotonBack;
	
	private GUITexture ImagenBotonBack;
	
	private bool BotonBackPulsado;
	
	public GameObject Cabecera;
	
	public GameObject Fondo;
	
	private float Ancho_Pantalla;
	
	private float AnchoLabel;
	
	private float AltoLabel;
	
	private float Pos_X_Label;
	
	private float Pos_Y_Label;
	
	public GUISkin MiSkin;
	
	private GUILoading ScriptGUILoading;
	
	private AudioSource EfectoSonidoBoton;
	
	public virtual void Awake()
	{
		// The label size and font are computed once, so a later change of screen size or
		// orientation is not picked up.
		ScriptGUILoading = (GUILoading)GetComponent("GUILoading");
		EstablecerParametrosOnGUI();
		SituarBotonesAbout();
		EfectoSonidoBoton = (AudioSource)GetComponent(typeof(AudioSource));
	}
	
	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			// A touch on the button dims it to alpha 0.3 and marks it pressed. The actual action
			// waits for the release below.
			if (ImagenBotonBack.HitTest(Input.GetTouch(i).position))
			{
				float transparencia = 0.3f;
				Color colorBoton = ImagenBotonBack.color;
				colorBoton.a = transparencia;
				ImagenBotonBack.color = colorBoton;
				BotonBackPulsado = true;
			}
		}
		// The press counts only once every finger has lifted. The scene is not loaded while a
		// touch is still down.
		if (Input.touchCount == 0 && BotonBackPulsado == true)
		{
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
			// Restores full opacity before the loading indicator appears and the menu scene loads.
			int transparencia = 1;
			Color colorBoton = ImagenBotonBack.color;
			colorBoton.a = transparencia;
			ImagenBotonBack.color = colorBoton;
			ScriptGUILoading.ActivarLoading();
			Application.LoadLevel("PantallaMenuInicio");
		}
	}
	
	public virtual void SituarBotonesAbout()
	{
		//Referencia de los botones para poder ser situados en su posicion
		//Debido a que esta script va a estar asociado a otro objeto en la scene hago referencia a su referencia posterior
		ImagenBotonBack = (GUITexture)BotonBack.GetComponent(typeof(GUITexture));
		// Cabecera and Fondo must each carry a GUITexture, or the lines below fail with a null
		// reference.
		GUITexture GUITextureCabecera = (GUITexture)Cabecera.GetComponent(typeof(GUITexture));
		GUITexture GUITextureFondo = (GUITexture)Fondo.GetComponent(typeof(GUITexture));
		//Variables auxiliares
		//Todos los botones se situaran en su posicion correspondiente
		float Alto_Boton = Screen.height / 8;
		//.........BOTON BACK......
		//Situar al centro la imagen del boton
		ImagenBotonBack.transform.position = Vector3.zero;
		// With the transform at the origin and its scale zero, pixelInset is in absolute screen
		// pixels. The z values set the drawing order: Fondo at -1 sits behind, Cabecera at 0, and
		// the back button at 1 in front.
		Vector3 posicionBack = ImagenBotonBack.transform.position;
		posicionBack.z = 1;
		ImagenBotonBack.transform.position = posicionBack;
		//Eliminar escalado
		ImagenBotonBack.transform.localScale = Vector3.zero;
		// Rect is a struct, so each edit is made on a copy and then assigned back.
		Rect insetBack = ImagenBotonBack.pixelInset;
		insetBack.width = Screen.width / 1.7f;
		ImagenBotonBack.pixelInset = insetBack;
		insetBack = ImagenBotonBack.pixelInset;
		// Integer division. With a width of 1080 the height is 120.
		insetBack.height = Screen.width / 9;
		ImagenBotonBack.pixelInset = insetBack;
		//Situar el panel de las opciones en el centro del eje X de la pantalla
		insetBack = ImagenBotonBack.pixelInset;
		insetBack.x = (Screen.width / 2) - (ImagenBotonBack.pixelInset.width / 2);
		ImagenBotonBack.pixelInset = insetBack;
		//Establecer panel de botones en el eje Y
		insetBack = ImagenBotonBack.pixelInset;
		// For a screen height of 1920 this gives 1066.7 - 240*3 = 346.7.
		insetBack.y = (Screen.height / 1.8f) - (Alto_Boton * 3);
		ImagenBotonBack.pixelInset = insetBack;
		//.........FIN BOTON BACK......
		//......CABECERA......
		GUITextureCabecera.transform.position = Vector3.zero;
		Vector3 posicionCabecera = GUITextureCabecera.transform.position;
		posicionCabecera.z = 0;
		GUITextureCabecera.transform.position = posicionCabecera;
		//EL ancho que ocupara la cabecera sera la mitad de la pantalla
		Rect insetCabecera = GUITextureCabecera.pixelInset;
		insetCabecera.width = Screen.width * 0.5f;
		GUITextureCabecera.pixelInset = insetCabecera;
		insetCabecera = GUITextureCabecera.pixelInset;
		insetCabecera.height = Screen.width * 0.5f;
		GUITextureCabecera.pixelInset = insetCabecera;
		//Situar al centro la cabecera
		insetCabecera = GUITextureCabecera.pixelInset;
		insetCabecera.x = (Screen.width / 2) - (GUITextureCabecera.pixelInset.width / 2);
		GUITextureCabecera.pixelInset = insetCabecera;
		insetCabecera = GUITextureCabecera.pixelInset;
		insetCabecera.y = Screen.height * 0.6f;
		GUITextureCabecera.pixelInset = insetCabecera;
		//Eliminar escalado
		GUITextureCabecera.transform.localScale = Vector3.zero;
		//......FIN CABECERA......
		//......FONDO......
		GUITextureFondo.transform.position = Vector3.zero;
		Vector3 posicionFondo = GUITextureFondo.transform.position;
		posicionFondo.z = -1;
		GUITextureFondo.transform.position = posicionFondo;
		Rect insetFondo = GUITextureFondo.pixelInset;
		insetFondo.width = Screen.width * 0.8f;
		GUITextureFondo.pixelInset = insetFondo;
		insetFondo = GUITextureFondo.pixelInset;
		// For a width of 1080 the panel is 864 wide, 1468.8 tall and starts at x = 108.
		insetFondo.height = GUITextureFondo.pixelInset.width * 1.7f;
		GUITextureFondo.pixelInset = insetFondo;
		insetFondo = GUITextureFondo.pixelInset;
		insetFondo.x = (Screen.width / 2) - (GUITextureFondo.pixelInset.width / 2);
		GUITextureFondo.pixelInset = insetFondo;
		insetFondo = GUITextureFondo.pixelInset;
		insetFondo.y = 0;
		GUITextureFondo.pixelInset = insetFondo;
		//Eliminar escalado
		GUITextureFondo.transform.localScale = Vector3.zero;
		//......FIN FONDO......
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = MiSkin;
		GUI.Label(new Rect(Pos_X_Label, Pos_Y_Label, AnchoLabel, AltoLabel), "- About this Version\n-Music created by sampleartist(AudioDraft community)\n- 80 Basic Levels and 80 Elite Levels\n- Coming soon will add new levels and features");
	}
	
	public virtual void EstablecerParametrosOnGUI()
	{
		AnchoLabel = Screen.width;
		AltoLabel = Screen.width / 5;
		// This writes into the shared skin asset. For a width of 1080 the font size is 36.
		MiSkin.label.fontSize = Screen.width / 30;
		Pos_X_Label = Screen.width * 0.2f;
		Pos_Y_Label = Screen.height * 0.6f;
	}
}
