/*
 * Builds a touch-driven level-select menu for the elite level set. Awake caches each button's
 * GUITexture and places eight square buttons in a two-column, four-row grid sized from the screen.
 * For each group of ten levels after 1-10, it shows either the playable button or its locked
 * placeholder, depending on the saved "LevelsEliteDesbloqueados" count. Update dims and flags any
 * button under a finger. Once every finger lifts, the first flagged button in a fixed order plays
 * a click, turns on the loading overlay, stores the starting level in VariablesGlobales and loads
 * the matching scene.
 */
using System;
using UnityEngine;

/// <summary>
/// Menu controller for the elite levels. Every public GameObject slot must be filled in the
/// inspector with an object that has a GUITexture, because Awake dereferences all of them without
/// checks.
/// </summary>
[Serializable]
public class ManejadorMenuLevelsElite : MonoBehaviour
{
	/// <summary>
	/// Back button object. Its GUITexture is cached in ImagenBotonBack, and releasing it returns to
	/// the start menu scene.
	/// </summary>
	public GameObject BotonBack;
	private GUITexture ImagenBotonBack;
	/// <summary>
	/// Set in Update while a touch is on the back button, and acted on once no fingers remain on
	/// screen.
	/// </summary>
	private bool BotonBackPulsado;
	/// <summary>
	/// Playable buttons, one per group of ten levels. SituarBotonesMenuLevels deactivates the 11-20
	/// to 71-80 buttons whose group is still locked.
	/// </summary>
	public GameObject BotonLevel_1_10;
	public GameObject BotonLevel_11_20;
	public GameObject BotonLevel_21_30;
	public GameObject BotonLevel_31_40;
	public GameObject BotonLevel_41_50;
	public GameObject BotonLevel_51_60;
	public GameObject BotonLevel_61_70;
	public GameObject BotonLevel_71_80;
	/// <summary>
	/// Locked placeholders drawn in the slot of a group that is not yet open. Each one is
	/// deactivated instead when its group is unlocked.
	/// </summary>
	public GameObject BotonLevel_Bloqueado_0;
	public GameObject BotonLevel_Bloqueado_1;
	public GameObject BotonLevel_Bloqueado_2;
	public GameObject BotonLevel_Bloqueado_3;
	public GameObject BotonLevel_Bloqueado_4;
	public GameObject BotonLevel_Bloqueado_5;
	public GameObject BotonLevel_Bloqueado_6;
	public GameObject BotonLevel_Bloqueado_7;
	/// <summary>
	/// Press flags, one per level button. Update sets them while a finger is on a button and reads
	/// them after all fingers lift. No shown path clears them, because each release path leaves the
	/// scene.
	/// </summary>
	private bool BotonLevel_1_10_Pulsado;
	private bool BotonLevel_11_20_Pulsado;
	private bool BotonLevel_21_30_Pulsado;
	private bool BotonLevel_31_40_Pulsado;
	private bool BotonLevel_41_50_Pulsado;
	private bool BotonLevel_51_60_Pulsado;
	private bool BotonLevel_61_70_Pulsado;
	private bool BotonLevel_71_80_Pulsado;
	/// <summary>
	/// GUITexture components cached from the matching GameObjects in SituarBotonesMenuLevels.
	/// Update uses them for HitTest and for the alpha feedback.
	/// </summary>
	private GUITexture ImagenBotonLevel_1_10;
	private GUITexture ImagenBotonLevel_11_20;
	private GUITexture ImagenBotonLevel_21_30;
	private GUITexture ImagenBotonLevel_31_40;
	private GUITexture ImagenBotonLevel_41_50;
	private GUITexture ImagenBotonLevel_51_60;
	private GUITexture ImagenBotonLevel_61_70;
	private GUITexture ImagenBotonLevel_71_80;
	private GUITexture ImagenBotonLevel_Bloqueado_0;
	private GUITexture ImagenBotonLevel_Bloqueado_1;
	private GUITexture ImagenBotonLevel_Bloqueado_2;
	private GUITexture ImagenBotonLevel_Bloqueado_3;
	private GUITexture ImagenBotonLevel_Bloqueado_4;
	private GUITexture ImagenBotonLevel_Bloqueado_5;
	private GUITexture ImagenBotonLevel_Bloqueado_6;
	private GUITexture ImagenBotonLevel_Bloqueado_7;
	/// <summary>
	/// Backdrop object, placed at a lower z than the buttons so it is drawn behind them.
	/// </summary>
	public GameObject Fondo;
	private GUITexture ImagenFondo;
	/// <summary>
	/// Loading overlay script on this same GameObject. Awake finds it by type name, and it is
	/// switched on just before each scene load.
	/// </summary>
	private GUILoading ScriptGUILoading;
	/// <summary>
	/// AudioSource on this GameObject. Its own clip is played as the click sound on release.
	/// </summary>
	private AudioSource EfectoSonidoBoton;
	private float Ancho_Pantalla;
	/// <summary>
	/// Label geometry derived from the screen width by EstablecerParametrosOnGUI.
	/// </summary>
	private float AnchoLabel;
	private float AltoLabel;
	private float Pos_X_Label;
	private float Pos_Y_Label;
	/// <summary>
	/// Skin whose label font size is scaled to the screen in EstablecerParametrosOnGUI. It must be
	/// assigned, or that method fails when it reads MiSkin.label.
	/// </summary>
	public GUISkin MiSkin;
	
	/// <summary>
	/// Caches components, lays out the buttons from the current screen size and saved unlock count,
	/// then sizes the label parameters. Layout runs only here, so a resolution change after Awake
	/// is not reflected.
	/// </summary>
	public virtual void  Awake()
	{
		// Looked up by its type name as a string, so the component class must be named exactly
		// GUILoading.
		ScriptGUILoading = ((GUILoading) (GetComponent("GUILoading")));
		if (PlayerPrefs.GetInt("LevelsEliteDesbloqueados") == null)
			PlayerPrefs.SetInt("LevelsEliteDesbloqueados", 0);
		
		// Has to run before the first Update, since Update calls HitTest on the GUITexture fields
		// this fills in.
		SituarBotonesMenuLevels();
		EstablecerParametrosOnGUI();
		EfectoSonidoBoton = ((AudioSource) (GetComponent(typeof(AudioSource))));
	}
	
	/// <summary>
	/// Resets the run state in VariablesGlobales each time this menu loads. Any level started from
	/// here begins with 3 lives, an extra-life counter of 0 and a score of 0.
	/// </summary>
	public virtual void  Start()
	{
		VariablesGlobales.NumeroVidaExtra = 0;
		VariablesGlobales.NumeroVidasActuales = 3;
		VariablesGlobales.SCORE = 0;
	}
	
	/// <summary>
	/// Touch handling works in two phases. While fingers are down, buttons under them are dimmed
	/// and flagged. On the first frame with no touches, the highest-priority flagged button fires.
	/// </summary>
	public virtual void  Update()
	{
		Color color;
		//Responde a los dedos que tocan la pantalla
		//Comprobar botones pulsados al tocar la pantalla dependiendo de la posicion de los dedos
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (ImagenBotonLevel_1_10.HitTest(Input.GetTouch(i).position))
			{
				// Color is a struct, so it is copied, given alpha 0.3 and written back. Assigning
				// to the property's .a member directly would not compile.
				color = ImagenBotonLevel_1_10.color;
				color.a = 0.3F;
				ImagenBotonLevel_1_10.color = color;
				BotonLevel_1_10_Pulsado = true;
			}
			else if (ImagenBotonLevel_11_20.HitTest(Input.GetTouch(i).position))
			{
				color = ImagenBotonLevel_11_20.color;
				color.a = 0.3F;
				ImagenBotonLevel_11_20.color = color;
				BotonLevel_11_20_Pulsado = true;
			}
			else if (ImagenBotonLevel_21_30.HitTest(Input.GetTouch(i).position))
			{
				color = ImagenBotonLevel_21_30.color;
				color.a = 0.3F;
				ImagenBotonLevel_21_30.color = color;
				BotonLevel_21_30_Pulsado = true;
			}
			else if (ImagenBotonLevel_31_40.HitTest(Input.GetTouch(i).position))
			{
				color = ImagenBotonLevel_31_40.color;
				color.a = 0.3F;
				ImagenBotonLevel_31_40.color = color;
				BotonLevel_31_40_Pulsado = true;
			}
			else if (ImagenBotonLevel_41_50.HitTest(Input.GetTouch(i).position))
			{
				color = ImagenBotonLevel_41_50.color;
				color.a = 0.3F;
				ImagenBotonLevel_41_50.color = color;
				BotonLevel_41_50_Pulsado = true;
			}
			else if (ImagenBotonLevel_51_60.HitTest(Input.GetTouch(i).position))
			{
				color = ImagenBotonLevel_51_60.color;
				color.a = 0.3F;
				ImagenBotonLevel_51_60.color = color;
				BotonLevel_51_60_Pulsado = true;
			}
			else if (ImagenBotonLevel_61_70.HitTest(Input.GetTouch(i).position))
			{
				color = ImagenBotonLevel_61_70.color;
				color.a = 0.3F;
				ImagenBotonLevel_61_70.color = color;
				BotonLevel_61_70_Pulsado = true;
			}
			else if (ImagenBotonLevel_71_80.HitTest(Input.GetTouch(i).position))
			{
				color = ImagenBotonLevel_71_80.color;
				color.a = 0.3F;
				ImagenBotonLevel_71_80.color = color;
				BotonLevel_71_80_Pulsado = true;
			}
			else if (ImagenBotonBack.HitTest(Input.GetTouch(i).position))
			{
				color = ImagenBotonBack.color;
				color.a = 0.3F;
				ImagenBotonBack.color = color;
				BotonBackPulsado = true;
			}
		}
        // Release is detected only when touchCount is 0. A flag stays set if the finger slides off
        // its button, so lifting it anywhere still fires that button. Back is checked first: if
        // fingers flagged both Back and 11-20, lifting them loads PantallaMenuInicio.
        if (Input.touchCount == 0 && BotonBackPulsado == true)
        {
            // Plays the click, restores full alpha, turns on the loading overlay, and then starts
            // loading the start menu scene.
            EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
            color = ImagenBotonBack.color;
            color.a = 1F;
            ImagenBotonBack.color = color;
            ScriptGUILoading.ActivarLoading();
            Application.LoadLevel("PantallaMenuInicio");
        }
        else if (Input.touchCount == 0 && BotonLevel_1_10_Pulsado == true)
        {
            EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
            color = ImagenBotonLevel_1_10.color;
            color.a = 1F;
            ImagenBotonLevel_1_10.color = color;
            // The starting level number is written to VariablesGlobales before the load. Group
            // 1-10 uses scene "Escena", and each later group uses "Escena-N", where N is the
            // group's first level and also the number stored here.
            VariablesGlobales.NumeroNivelActual = 1;
            ScriptGUILoading.ActivarLoading();
            Application.LoadLevel("Escena");
        }
        else if (Input.touchCount == 0 && BotonLevel_11_20_Pulsado == true)
        {
            EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
            color = ImagenBotonLevel_11_20.color;
            color.a = 1F;
            ImagenBotonLevel_11_20.color = color;
            // Level 11 goes with scene Escena-11, following the first-level-of-group pattern used
            // by the remaining branches.
            VariablesGlobales.NumeroNivelActual = 11;
            ScriptGUILoading.ActivarLoading();
            Application.LoadLevel("Escena-11");
        }
        else if (Input.touchCount == 0 && BotonLevel_21_30_Pulsado == true)
        {
            EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
            color = ImagenBotonLevel_21_30.color;
            color.a = 1F;
            ImagenBotonLevel_21_30.color = color;
            VariablesGlobales.NumeroNivelActual = 21;
            ScriptGUILoading.ActivarLoading();
            Application.LoadLevel("Escena-21");
        }
        else if (Input.touchCount == 0 && BotonLevel_31_40_Pulsado == true)
        {
            EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
            color = ImagenBotonLevel_31_40.color;
            color.a = 1F;
            ImagenBotonLevel_31_40.color = color;
            VariablesGlobales.NumeroNivelActual = 31;
            ScriptGUILoading.ActivarLoading();
            Application.LoadLevel("Escena-31");
        }
        else if (Input.touchCount == 0 && BotonLevel_41_50_Pulsado == true)
        {
            EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
            color = ImagenBotonLevel_41_50.color;
            color.a = 1F;
            ImagenBotonLevel_41_50.color = color;
            VariablesGlobales.NumeroNivelActual = 41;
            ScriptGUILoading.ActivarLoading();
            Application.LoadLevel("Escena-41");
        }
        else if (Input.touchCount == 0 && BotonLevel_51_60_Pulsado == true)
        {
            EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
            color = ImagenBotonLevel_51_60.color;
            color.a = 1F;
            ImagenBotonLevel_51_60.color = color;
            VariablesGlobales.NumeroNivelActual = 51;
            ScriptGUILoading.ActivarLoading();
            Application.LoadLevel("Escena-51");
        }
        else if (Input.touchCount == 0 && BotonLevel_61_70_Pulsado == true)
        {
            EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
            color = ImagenBotonLevel_61_70.color;
            color.a = 1F;
            ImagenBotonLevel_61_70.color = color;
            VariablesGlobales.NumeroNivelActual = 61;
            ScriptGUILoading.ActivarLoading();
            Application.LoadLevel("Escena-61");
        }
        else if (Input.touchCount == 0 && BotonLevel_71_80_Pulsado == true)
        {
            EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
            color = ImagenBotonLevel_71_80.color;
            color.a = 1F;
            ImagenBotonLevel_71_80.color = color;
            VariablesGlobales.NumeroNivelActual = 71;
            ScriptGUILoading.ActivarLoading();
            Application.LoadLevel("Escena-71");
        }
	}
	
	/// <summary>
	/// Caches every GUITexture, then fills the two-by-four grid, choosing for each group above 1-10
	/// between the playable button and its locked placeholder, and finally places the backdrop. All
	/// sizes come from Screen.width and Screen.height. These are ints, so the divisions by 2, 3 and
	/// 4 truncate.
	/// </summary>
	public virtual void  SituarBotonesMenuLevels()
	{
		// Each referenced GameObject needs a GUITexture. A missing one leaves a null field that
		// the layout code below dereferences.
		ImagenBotonLevel_1_10 = ((GUITexture) (BotonLevel_1_10.GetComponent(typeof(GUITexture))));
		ImagenBotonLevel_11_20 = ((GUITexture) (BotonLevel_11_20.GetComponent(typeof(GUITexture))));
		ImagenBotonLevel_21_30 = ((GUITexture) (BotonLevel_21_30.GetComponent(typeof(GUITexture))));
		ImagenBotonLevel_31_40 = ((GUITexture) (BotonLevel_31_40.GetComponent(typeof(GUITexture))));
		ImagenBotonLevel_41_50 = ((GUITexture) (BotonLevel_41_50.GetComponent(typeof(GUITexture))));
		ImagenBotonLevel_51_60 = ((GUITexture) (BotonLevel_51_60.GetComponent(typeof(GUITexture))));
		ImagenBotonLevel_61_70 = ((GUITexture) (BotonLevel_61_70.GetComponent(typeof(GUITexture))));
		ImagenBotonLevel_71_80 = ((GUITexture) (BotonLevel_71_80.GetComponent(typeof(GUITexture))));
		
		ImagenBotonLevel_Bloqueado_0 = ((GUITexture) (BotonLevel_Bloqueado_0.GetComponent(typeof(GUITexture))));
		ImagenBotonLevel_Bloqueado_1 = ((GUITexture) (BotonLevel_Bloqueado_1.GetComponent(typeof(GUITexture))));
		ImagenBotonLevel_Bloqueado_2 = ((GUITexture) (BotonLevel_Bloqueado_2.GetComponent(typeof(GUITexture))));
		ImagenBotonLevel_Bloqueado_3 = ((GUITexture) (BotonLevel_Bloqueado_3.GetComponent(typeof(GUITexture))));
		ImagenBotonLevel_Bloqueado_4 = ((GUITexture) (BotonLevel_Bloqueado_4.GetComponent(typeof(GUITexture))));
		ImagenBotonLevel_Bloqueado_5 = ((GUITexture) (BotonLevel_Bloqueado_5.GetComponent(typeof(GUITexture))));
		ImagenBotonLevel_Bloqueado_6 = ((GUITexture) (BotonLevel_Bloqueado_6.GetComponent(typeof(GUITexture))));
		ImagenBotonLevel_Bloqueado_7 = ((GUITexture) (BotonLevel_Bloqueado_7.GetComponent(typeof(GUITexture))));
		
		ImagenBotonBack = ((GUITexture) (BotonBack.GetComponent(typeof(GUITexture))));
		ImagenFondo = ((GUITexture) (Fondo.GetComponent(typeof(GUITexture))));
		// Gap unit between rows, 6% of the width: 64.8 px at a width of 1080.
		float Distancia_Justificado_Menu = Screen.width * 0.06F;
		// Button side length. Integer division, so a width of 1080 gives 270, and 1083 also gives
		// 270.
		float AnchoTexturaBotones = (Screen.width / 4);
		Vector3 posicion;
		Rect inset;
		
		//Texturas primera fila: Boton level 1-10
		ImagenBotonLevel_1_10.transform.position = Vector3.zero;
		posicion = ImagenBotonLevel_1_10.transform.position;
		posicion.z = 1;
		ImagenBotonLevel_1_10.transform.position = posicion;
		ImagenBotonLevel_1_10.transform.localScale = Vector3.zero;
		inset = ImagenBotonLevel_1_10.guiTexture.pixelInset;
		inset.width = AnchoTexturaBotones;
		inset.height = AnchoTexturaBotones;
		// Left column x is a third of the width minus the side divided by 1.3. At width 1080 and
		// side 270, that is 360 - 207.7 = 152.3.
		inset.x = Screen.width / 3 - AnchoTexturaBotones / 1.3F;
		// Top row y, counted up from the bottom edge: 1920 - 270 - 64.8 = 1585.2 on a 1080x1920
		// screen.
		inset.y = Screen.height - AnchoTexturaBotones - Distancia_Justificado_Menu;
		ImagenBotonLevel_1_10.guiTexture.pixelInset = inset;
		//Texturas segunda fila: Boton level 11-20
		if (PlayerPrefs.GetInt("LevelsEliteDesbloqueados") > 10)
		{
			BotonLevel_Bloqueado_1.SetActive(false);
			ImagenBotonLevel_11_20.transform.position = Vector3.zero;
			posicion = ImagenBotonLevel_11_20.transform.position;
			posicion.z = 1;
			ImagenBotonLevel_11_20.transform.position = posicion;
			ImagenBotonLevel_11_20.transform.localScale = Vector3.zero;
			inset = ImagenBotonLevel_11_20.guiTexture.pixelInset;
			inset.width = AnchoTexturaBotones;
			inset.height = AnchoTexturaBotones;
			// Right column x is the width minus 1.4 button sides: 1080 - 378 = 702 at width 1080.
			// The locked image in the else branch uses the same spot.
			inset.x = Screen.width - inset.width * 1.4F;
			inset.y = Screen.height - AnchoTexturaBotones - Distancia_Justificado_Menu;
			ImagenBotonLevel_11_20.guiTexture.pixelInset = inset;
		}
		else
		{
			BotonLevel_11_20.SetActive(false);
			ImagenBotonLevel_Bloqueado_1.transform.position = Vector3.zero;
			posicion = ImagenBotonLevel_Bloqueado_1.transform.position;
			posicion.z = 1;
			ImagenBotonLevel_Bloqueado_1.transform.position = posicion;
			ImagenBotonLevel_Bloqueado_1.transform.localScale = Vector3.zero;
			inset = ImagenBotonLevel_Bloqueado_1.guiTexture.pixelInset;
			inset.width = AnchoTexturaBotones;
			inset.height = AnchoTexturaBotones;
			inset.x = Screen.width - AnchoTexturaBotones * 1.4F;
			inset.y = Screen.height - AnchoTexturaBotones - Distancia_Justificado_Menu;
			ImagenBotonLevel_Bloqueado_1.guiTexture.pixelInset = inset;
		}
		//Texturas tercera fila: Boton level 21-30
		if (PlayerPrefs.GetInt("LevelsEliteDesbloqueados") > 20)
		{
			BotonLevel_Bloqueado_2.SetActive(false);
			ImagenBotonLevel_21_30.transform.position = Vector3.zero;
			posicion = ImagenBotonLevel_21_30.transform.position;
			posicion.z = 1;
			ImagenBotonLevel_21_30.transform.position = posicion;
			ImagenBotonLevel_21_30.transform.localScale = Vector3.zero;
			inset = ImagenBotonLevel_21_30.guiTexture.pixelInset;
			inset.width = AnchoTexturaBotones;
			inset.height = AnchoTexturaBotones;
			inset.x = Screen.width / 3 - inset.width / 1.3F;
			inset.y = Screen.height - AnchoTexturaBotones - Distancia_Justificado_Menu - Distancia_Justificado_Menu * 5;
			ImagenBotonLevel_21_30.guiTexture.pixelInset = inset;
		}
		else
		{
			BotonLevel_21_30.SetActive(false);
			ImagenBotonLevel_Bloqueado_2.transform.position = Vector3.zero;
			posicion = ImagenBotonLevel_Bloqueado_2.transform.position;
			posicion.z = 1;
			ImagenBotonLevel_Bloqueado_2.transform.position = posicion;
			ImagenBotonLevel_Bloqueado_2.transform.localScale = Vector3.zero;
			inset = ImagenBotonLevel_Bloqueado_2.guiTexture.pixelInset;
			inset.width = AnchoTexturaBotones;
			inset.height = AnchoTexturaBotones;
			inset.x = Screen.width / 3 - AnchoTexturaBotones / 1.3F;
			inset.y = Screen.height - AnchoTexturaBotones - Distancia_Justificado_Menu - Distancia_Justificado_Menu * 5;
			ImagenBotonLevel_Bloqueado_2.guiTexture.pixelInset = inset;
		}
		//Texturas cuarta fila: Boton level 31-40
		if (PlayerPrefs.GetInt("LevelsEliteDesbloqueados") > 30)
		{
			BotonLevel_Bloqueado_3.SetActive(false);
			ImagenBotonLevel_31_40.transform.position = Vector3.zero;
			posicion = ImagenBotonLevel_31_40.transform.position;
			posicion.z = 1;
			ImagenBotonLevel_31_40.transform.position = posicion;
			ImagenBotonLevel_31_40.transform.localScale = Vector3.zero;
			inset = ImagenBotonLevel_31_40.guiTexture.pixelInset;
			inset.width = AnchoTexturaBotones;
			inset.height = AnchoTexturaBotones;
			inset.x = Screen.width - inset.width * 1.4F;
			inset.y = Screen.height - AnchoTexturaBotones - Distancia_Justificado_Menu - Distancia_Justificado_Menu * 5;
			ImagenBotonLevel_31_40.guiTexture.pixelInset = inset;
		}
		else
		{
			BotonLevel_31_40.SetActive(false);
			ImagenBotonLevel_Bloqueado_3.transform.position = Vector3.zero;
			posicion = ImagenBotonLevel_Bloqueado_3.transform.position;
			posicion.z = 1;
			ImagenBotonLevel_Bloqueado_3.transform.position = posicion;
			ImagenBotonLevel_Bloqueado_3.transform.localScale = Vector3.zero;
			inset = ImagenBotonLevel_Bloqueado_3.guiTexture.pixelInset;
			inset.width = AnchoTexturaBotones;
			inset.height = AnchoTexturaBotones;
			inset.x = Screen.width - AnchoTexturaBotones * 1.4F;
			inset.y = Screen.height - AnchoTexturaBotones - Distancia_Justificado_Menu - Distancia_Justificado_Menu * 5;
			ImagenBotonLevel_Bloqueado_3.guiTexture.pixelInset = inset;
		}
		//Texturas quinta fila: Boton level 41-50
		if (PlayerPrefs.GetInt("LevelsEliteDesbloqueados") > 40)
		{
			BotonLevel_Bloqueado_4.SetActive(false);
			ImagenBotonLevel_41_50.transform.position = Vector3.zero;
			posicion = ImagenBotonLevel_41_50.transform.position;
			posicion.z = 1;
			ImagenBotonLevel_41_50.transform.position = posicion;
			ImagenBotonLevel_41_50.transform.localScale = Vector3.zero;
			inset = ImagenBotonLevel_41_50.guiTexture.pixelInset;
			inset.width = AnchoTexturaBotones;
			inset.height = AnchoTexturaBotones;
			inset.x = Screen.width / 3 - inset.width / 1.3F;
			inset.y = Screen.height - AnchoTexturaBotones - Distancia_Justificado_Menu - Distancia_Justificado_Menu * 10;
			ImagenBotonLevel_41_50.guiTexture.pixelInset = inset;
		}
		else
		{
			BotonLevel_41_50.SetActive(false);
			ImagenBotonLevel_Bloqueado_4.transform.position = Vector3.zero;
			posicion = ImagenBotonLevel_Bloqueado_4.transform.position;
			posicion.z = 1;
			ImagenBotonLevel_Bloqueado_4.transform.position = posicion;
			ImagenBotonLevel_Bloqueado_4.transform.localScale = Vector3.zero;
			inset = ImagenBotonLevel_Bloqueado_4.guiTexture.pixelInset;
			inset.width = AnchoTexturaBotones;
			inset.height = AnchoTexturaBotones;
			inset.x = Screen.width / 3 - AnchoTexturaBotones / 1.3F;
			inset.y = Screen.height - AnchoTexturaBotones - Distancia_Justificado_Menu - Distancia_Justificado_Menu * 10;
			ImagenBotonLevel_Bloqueado_4.guiTexture.pixelInset = inset;
		}
		//Texturas sexta fila: Boton level 51-60
		if (PlayerPrefs.GetInt("LevelsEliteDesbloqueados") > 50)
		{
			BotonLevel_Bloqueado_5.SetActive(false);
			ImagenBotonLevel_51_60.transform.position = Vector3.zero;
			posicion = ImagenBotonLevel_51_60.transform.position;
			posicion.z = 1;
			ImagenBotonLevel_51_60.transform.position = posicion;
			ImagenBotonLevel_51_60.transform.localScale = Vector3.zero;
			inset = ImagenBotonLevel_51_60.guiTexture.pixelInset;
			inset.width = AnchoTexturaBotones;
			inset.height = AnchoTexturaBotones;
			inset.x = Screen.width - inset.width * 1.4F;
			inset.y = Screen.height - AnchoTexturaBotones - Distancia_Justificado_Menu - Distancia_Justificado_Menu * 10;
			ImagenBotonLevel_51_60.guiTexture.pixelInset = inset;
		}
		else
		{
			BotonLevel_51_60.SetActive(false);
			ImagenBotonLevel_Bloqueado_5.transform.position = Vector3.zero;
			posicion = ImagenBotonLevel_Bloqueado_5.transform.position;
			posicion.z = 1;
			ImagenBotonLevel_Bloqueado_5.transform.position = posicion;
			ImagenBotonLevel_Bloqueado_5.transform.localScale = Vector3.zero;
			inset = ImagenBotonLevel_Bloqueado_5.guiTexture.pixelInset;
			inset.width = AnchoTexturaBotones;
			inset.height = AnchoTexturaBotones;
			inset.x = Screen.width - AnchoTexturaBotones * 1.4F;
			inset.y = Screen.height - AnchoTexturaBotones - Distancia_Justificado_Menu - Distancia_Justificado_Menu * 10;
			ImagenBotonLevel_Bloqueado_5.guiTexture.pixelInset = inset;
		}
		//Texturas septima fila: Boton level 61-70
		if (PlayerPrefs.GetInt("LevelsEliteDesbloqueados") > 60)
		{
			BotonLevel_Bloqueado_6.SetActive(false);
			ImagenBotonLevel_61_70.transform.position = Vector3.zero;
			posicion = ImagenBotonLevel_61_70.transform.position;
			posicion.z = 1;
			ImagenBotonLevel_61_70.transform.position = posicion;
			ImagenBotonLevel_61_70.transform.localScale = Vector3.zero;
			inset = ImagenBotonLevel_61_70.guiTexture.pixelInset;
			inset.width = AnchoTexturaBotones;
			inset.height = AnchoTexturaBotones;
			inset.x = Screen.width / 3 - inset.width / 1.3F;
			inset.y = Screen.height - AnchoTexturaBotones - Distancia_Justificado_Menu - Distancia_Justificado_Menu * 15;
			ImagenBotonLevel_61_70.guiTexture.pixelInset = inset;
		}
		else
		{
			BotonLevel_61_70.SetActive(false);
			ImagenBotonLevel_Bloqueado_6.transform.position = Vector3.zero;
			posicion = ImagenBotonLevel_Bloqueado_6.transform.position;
			posicion.z = 1;
			ImagenBotonLevel_Bloqueado_6.transform.position = posicion;
			ImagenBotonLevel_Bloqueado_6.transform.localScale = Vector3.zero;
			inset = ImagenBotonLevel_Bloqueado_6.guiTexture.pixelInset;
			inset.width = AnchoTexturaBotones;
			inset.height = AnchoTexturaBotones;
			inset.x = Screen.width / 3 - AnchoTexturaBotones / 1.3F;
			inset.y = Screen.height - AnchoTexturaBotones - Distancia_Justificado_Menu - Distancia_Justificado_Menu * 15;
			ImagenBotonLevel_Bloqueado_6.guiTexture.pixelInset = inset;
		}
		//Texturas octava fila: Boton level 71-80
		if (PlayerPrefs.GetInt("LevelsEliteDesbloqueados") > 70)
		{
			BotonLevel_Bloqueado_7.SetActive(false);
			ImagenBotonLevel_71_80.transform.position = Vector3.zero;
			posicion = ImagenBotonLevel_71_80.transform.position;
			posicion.z = 1;
			ImagenBotonLevel_71_80.transform.position = posicion;
			ImagenBotonLevel_71_80.transform.localScale = Vector3.zero;
			inset = ImagenBotonLevel_71_80.guiTexture.pixelInset;
			inset.width = AnchoTexturaBotones;
			inset.height = AnchoTexturaBotones;
			inset.x = Screen.width - inset.width * 1.4F;
			inset.y = Screen.height - AnchoTexturaBotones - Distancia_Justificado_Menu - Distancia_Justificado_Menu * 15;
			ImagenBotonLevel_71_80.guiTexture.pixelInset = inset;
		}
		else
		{
			BotonLevel_71_80.SetActive(false);
			ImagenBotonLevel_Bloqueado_7.transform.position = Vector3.zero;
			posicion = ImagenBotonLevel_Bloqueado_7.transform.position;
			posicion.z = 1;
			ImagenBotonLevel_Bloqueado_7.transform.position = posicion;
			ImagenBotonLevel_Bloqueado_7.transform.localScale = Vector3.zero;
			inset = ImagenBotonLevel_Bloqueado_7.guiTexture.pixelInset;
			inset.width = AnchoTexturaBotones;
			inset.height = AnchoTexturaBotones;
			inset.x = Screen.width - AnchoTexturaBotones * 1.4F;
			inset.y = Screen.height - AnchoTexturaBotones - Distancia_Justificado_Menu - Distancia_Justificado_Menu * 15;
			ImagenBotonLevel_Bloqueado_7.guiTexture.pixelInset = inset;
		}
		//Fondo Transparente: Situamos la imagen detras de los botones, creando un modal bonito
		ImagenFondo.transform.position = Vector3.zero;
		posicion = ImagenFondo.transform.position;
		posicion.z = -1;
		ImagenFondo.transform.position = posicion;
		ImagenFondo.transform.localScale = Vector3.zero;
		inset = ImagenFondo.guiTexture.pixelInset;
		// The panel is 80% of the width and 1.7 times as tall as it is wide, centred horizontally
		// and resting on the bottom edge. At width 1080 it is 864 x 1468.8 with x = 540 - 432 =
		// 108.
		inset.width = Screen.width * 0.8F;
		inset.height = inset.width * 1.7F;
		inset.x = Screen.width/2 - inset.width/2;
		inset.y = 0;
		ImagenFondo.guiTexture.pixelInset = inset;
	}
	
	/// <summary>
	/// Sets the label size and offset fields, and the skin's label font size, from the screen size.
	/// On a 1080x1920 screen: label 1080 x 540, font size 36, offset (216, 192).
	/// </summary>
	public virtual void  EstablecerParametrosOnGUI()
	{
		//Calculo el tamaño predeterminado para el label que contiene el texto de la pantalla de presentacion
		AnchoLabel = Screen.width;
		AltoLabel = Screen.width / 2;
		// Integer division, so widths below 30 give a font size of 0, which Unity treats as the
		// font's default size.
		MiSkin.label.fontSize = Screen.width / 30;
		Pos_X_Label = Screen.width * 0.2F;
		Pos_Y_Label = Screen.height * 0.1F;
	}
}
