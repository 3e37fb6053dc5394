/*
 * Drives the level-select screen: it lays out eight block buttons of ten levels each, plus seven
 * lock placeholders, as pixel-sized GUITextures, and starts the chosen block's scene when a touch
 * is released. Awake caches the loading-overlay component, then calls SituarBotonesMenuLevels.
 * That method sizes every image from the screen width and, for blocks 11–80, shows either the real
 * button or its placeholder depending on the saved PlayerPrefs value LevelsDesbloqueados. Start
 * resets the global lives and score. Update dims a touched block button and flags it; on the first
 * frame with no touches it plays a click, sets the global current level and loads the matching
 * scene. The Imagen fields are filled only by SituarBotonesMenuLevels, so it must run before
 * Update reads them, which calling it from Awake ensures.
 */
using System;
using UnityEngine;

[Serializable]
public class ManejadorMenuLevels : MonoBehaviour
{
	/// <summary>
	/// Inspector-assigned GameObjects for the eight selectable blocks; each needs a GUITexture
	/// component, which SituarBotonesMenuLevels fetches and dereferences at once.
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
	/// Lock placeholders, one per block from 11–20 (Bloqueado_1) to 71–80 (Bloqueado_7);
	/// SituarBotonesMenuLevels deactivates either the placeholder or the matching real button and
	/// lays out the one it keeps.
	/// </summary>
	public GameObject BotonLevel_Bloqueado_1;
	public GameObject BotonLevel_Bloqueado_2;
	public GameObject BotonLevel_Bloqueado_3;
	public GameObject BotonLevel_Bloqueado_4;
	public GameObject BotonLevel_Bloqueado_5;
	public GameObject BotonLevel_Bloqueado_6;
	public GameObject BotonLevel_Bloqueado_7;
	/// <summary>
	/// Set by Update when a touch lands on the matching block and read on the first frame with no
	/// touches to pick which scene to load; nothing in this class clears them.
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
	/// Cached GUITexture components of the button and placeholder objects, filled by
	/// SituarBotonesMenuLevels; Update hit-tests and tints only the eight block images.
	/// </summary>
	private GUITexture ImagenBotonLevel_1_10;
	private GUITexture ImagenBotonLevel_11_20;
	private GUITexture ImagenBotonLevel_21_30;
	private GUITexture ImagenBotonLevel_31_40;
	private GUITexture ImagenBotonLevel_41_50;
	private GUITexture ImagenBotonLevel_51_60;
	private GUITexture ImagenBotonLevel_61_70;
	private GUITexture ImagenBotonLevel_71_80;
	private GUITexture ImagenBotonLevel_Bloqueado_1;
	private GUITexture ImagenBotonLevel_Bloqueado_2;
	private GUITexture ImagenBotonLevel_Bloqueado_3;
	private GUITexture ImagenBotonLevel_Bloqueado_4;
	private GUITexture ImagenBotonLevel_Bloqueado_5;
	private GUITexture ImagenBotonLevel_Bloqueado_6;
	private GUITexture ImagenBotonLevel_Bloqueado_7;
	/// <summary>
	/// Background image, drawn behind the buttons because of its negative z.
	/// </summary>
	public GameObject Fondo;
	private GUITexture ImagenFondo;
	/// <summary>
	/// Loading overlay component on this same GameObject; its ActivarLoading is called just before
	/// each scene load.
	/// </summary>
	private GUILoading ScriptGUILoading;
	/// <summary>
	/// Click sound source, played once at full volume on a release that starts a level.
	/// </summary>
	private AudioSource EfectoSonidoBoton;

	public virtual void Awake()
	{
		// GUILoading is looked up by its type name string, so that component has to sit on the
		// same GameObject as this script.
		this.ScriptGUILoading = ((GUILoading) this.GetComponent("GUILoading"));
		if (PlayerPrefs.GetInt("LevelsDesbloqueados") == null)
		{
			PlayerPrefs.SetInt("LevelsDesbloqueados", 0);
		}
		// Layout runs in Awake rather than Start so the cached GUITextures exist before the first
		// Update.
		this.SituarBotonesMenuLevels();
		this.EfectoSonidoBoton = ((AudioSource) this.GetComponent(typeof(AudioSource)));
		return;
	}

	public virtual void Start()
	{
		// Entering the level menu resets the shared run state to no extra-life count, three lives
		// and zero score, so any level started from here begins a fresh run.
		VariablesGlobales.NumeroVidaExtra = 0;
		VariablesGlobales.NumeroVidasActuales = 3;
		VariablesGlobales.SCORE = 0;
		return;
	}

	public virtual void Update()
	{
		// Color is a struct, so the tint is changed by copying it out, editing alpha and assigning
		// it back; setting the alpha on the property directly would not compile.
		UnityEngine.Color colorBoton;
		// Every active touch is tested. Within one touch the else-if chain stops at the first
		// block whose image contains the point, but separate fingers can flag different blocks in
		// the same frame.
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (this.ImagenBotonLevel_1_10.HitTest(Input.GetTouch(i).position))
			{
				colorBoton = this.ImagenBotonLevel_1_10.color;
				// Alpha 0.3 dims the button while a finger is on it; a finger sliding off leaves
				// it dimmed and flagged until release.
				colorBoton.a = 0.3f;
				this.ImagenBotonLevel_1_10.color = colorBoton;
				this.BotonLevel_1_10_Pulsado = true;
			}
			else if (this.ImagenBotonLevel_11_20.HitTest(Input.GetTouch(i).position))
			{
				colorBoton = this.ImagenBotonLevel_11_20.color;
				colorBoton.a = 0.3f;
				this.ImagenBotonLevel_11_20.color = colorBoton;
				this.BotonLevel_11_20_Pulsado = true;
			}
			else if (this.ImagenBotonLevel_21_30.HitTest(Input.GetTouch(i).position))
			{
				colorBoton = this.ImagenBotonLevel_21_30.color;
				colorBoton.a = 0.3f;
				this.ImagenBotonLevel_21_30.color = colorBoton;
				this.BotonLevel_21_30_Pulsado = true;
			}
			else if (this.ImagenBotonLevel_31_40.HitTest(Input.GetTouch(i).position))
			{
				colorBoton = this.ImagenBotonLevel_31_40.color;
				colorBoton.a = 0.3f;
				this.ImagenBotonLevel_31_40.color = colorBoton;
				this.BotonLevel_31_40_Pulsado = true;
			}
			else if (this.ImagenBotonLevel_41_50.HitTest(Input.GetTouch(i).position))
			{
				colorBoton = this.ImagenBotonLevel_41_50.color;
				colorBoton.a = 0.3f;
				this.ImagenBotonLevel_41_50.color = colorBoton;
				this.BotonLevel_41_50_Pulsado = true;
			}
			else if (this.ImagenBotonLevel_51_60.HitTest(Input.GetTouch(i).position))
			{
				colorBoton = this.ImagenBotonLevel_51_60.color;
				colorBoton.a = 0.3f;
				this.ImagenBotonLevel_51_60.color = colorBoton;
				this.BotonLevel_51_60_Pulsado = true;
			}
			else if (this.ImagenBotonLevel_61_70.HitTest(Input.GetTouch(i).position))
			{
				colorBoton = this.ImagenBotonLevel_61_70.color;
				colorBoton.a = 0.3f;
				this.ImagenBotonLevel_61_70.color = colorBoton;
				this.BotonLevel_61_70_Pulsado = true;
			}
			else if (this.ImagenBotonLevel_71_80.HitTest(Input.GetTouch(i).position))
			{
				colorBoton = this.ImagenBotonLevel_71_80.color;
				colorBoton.a = 0.3f;
				this.ImagenBotonLevel_71_80.color = colorBoton;
				this.BotonLevel_71_80_Pulsado = true;
			}
		}
		// Release handling: with no fingers down, the first set flag in block order wins. If 1–10
		// and 41–50 were both touched, level 1 is loaded. Because the flags stay set, a flagged
		// block triggers on the first touch-free frame wherever the finger ended.
		if (Input.touchCount == 0 && this.BotonLevel_1_10_Pulsado == true)
		{
			// Order here: click, restore full alpha, write the block's first level number to
			// VariablesGlobales, show the loading overlay, then load the scene, so the level
			// number is already in place when the new scene starts.
			this.EfectoSonidoBoton.PlayOneShot(this.EfectoSonidoBoton.clip, 1);
			colorBoton = this.ImagenBotonLevel_1_10.color;
			colorBoton.a = 1;
			this.ImagenBotonLevel_1_10.color = colorBoton;
			// Block 1–10 starts at level 1 in scene Escena; the other blocks use Escena-N, where N
			// is the same value written to NumeroNivelActual, e.g. 41 and Escena-41.
			VariablesGlobales.NumeroNivelActual = 1;
			this.ScriptGUILoading.ActivarLoading();
			Application.LoadLevel("Escena");
		}
		else if (Input.touchCount == 0 && this.BotonLevel_11_20_Pulsado == true)
		{
			this.EfectoSonidoBoton.PlayOneShot(this.EfectoSonidoBoton.clip, 1);
			colorBoton = this.ImagenBotonLevel_11_20.color;
			colorBoton.a = 1;
			this.ImagenBotonLevel_11_20.color = colorBoton;
			VariablesGlobales.NumeroNivelActual = 11;
			this.ScriptGUILoading.ActivarLoading();
			Application.LoadLevel("Escena-11");
		}
		else if (Input.touchCount == 0 && this.BotonLevel_21_30_Pulsado == true)
		{
			this.EfectoSonidoBoton.PlayOneShot(this.EfectoSonidoBoton.clip, 1);
			colorBoton = this.ImagenBotonLevel_21_30.color;
			colorBoton.a = 1;
			this.ImagenBotonLevel_21_30.color = colorBoton;
			VariablesGlobales.NumeroNivelActual = 21;
			this.ScriptGUILoading.ActivarLoading();
			Application.LoadLevel("Escena-21");
		}
		else if (Input.touchCount == 0 && this.BotonLevel_31_40_Pulsado == true)
		{
			this.EfectoSonidoBoton.PlayOneShot(this.EfectoSonidoBoton.clip, 1);
			colorBoton = this.ImagenBotonLevel_31_40.color;
			colorBoton.a = 1;
			this.ImagenBotonLevel_31_40.color = colorBoton;
			VariablesGlobales.NumeroNivelActual = 31;
			this.ScriptGUILoading.ActivarLoading();
			Application.LoadLevel("Escena-31");
		}
		else if (Input.touchCount == 0 && this.BotonLevel_41_50_Pulsado == true)
		{
			this.EfectoSonidoBoton.PlayOneShot(this.EfectoSonidoBoton.clip, 1);
			colorBoton = this.ImagenBotonLevel_41_50.color;
			colorBoton.a = 1;
			this.ImagenBotonLevel_41_50.color = colorBoton;
			VariablesGlobales.NumeroNivelActual = 41;
			this.ScriptGUILoading.ActivarLoading();
			Application.LoadLevel("Escena-41");
		}
		else if (Input.touchCount == 0 && this.BotonLevel_51_60_Pulsado == true)
		{
			this.EfectoSonidoBoton.PlayOneShot(this.EfectoSonidoBoton.clip, 1);
			colorBoton = this.ImagenBotonLevel_51_60.color;
			colorBoton.a = 1;
			this.ImagenBotonLevel_51_60.color = colorBoton;
			VariablesGlobales.NumeroNivelActual = 51;
			this.ScriptGUILoading.ActivarLoading();
			Application.LoadLevel("Escena-51");
		}
		else if (Input.touchCount == 0 && this.BotonLevel_61_70_Pulsado == true)
		{
			this.EfectoSonidoBoton.PlayOneShot(this.EfectoSonidoBoton.clip, 1);
			colorBoton = this.ImagenBotonLevel_61_70.color;
			colorBoton.a = 1;
			this.ImagenBotonLevel_61_70.color = colorBoton;
			VariablesGlobales.NumeroNivelActual = 61;
			this.ScriptGUILoading.ActivarLoading();
			Application.LoadLevel("Escena-61");
		}
		else if (Input.touchCount == 0 && this.BotonLevel_71_80_Pulsado == true)
		{
			this.EfectoSonidoBoton.PlayOneShot(this.EfectoSonidoBoton.clip, 1);
			colorBoton = this.ImagenBotonLevel_71_80.color;
			colorBoton.a = 1;
			this.ImagenBotonLevel_71_80.color = colorBoton;
			VariablesGlobales.NumeroNivelActual = 71;
			this.ScriptGUILoading.ActivarLoading();
			Application.LoadLevel("Escena-71");
		}
		return;
	}

	public virtual void SituarBotonesMenuLevels()
	{
		// Each GUITexture is cached once here; an unassigned GameObject field stops Awake with an
		// exception at the matching line.
		this.ImagenBotonLevel_1_10 = ((GUITexture) this.BotonLevel_1_10.GetComponent(typeof(GUITexture)));
		this.ImagenBotonLevel_11_20 = ((GUITexture) this.BotonLevel_11_20.GetComponent(typeof(GUITexture)));
		this.ImagenBotonLevel_21_30 = ((GUITexture) this.BotonLevel_21_30.GetComponent(typeof(GUITexture)));
		this.ImagenBotonLevel_31_40 = ((GUITexture) this.BotonLevel_31_40.GetComponent(typeof(GUITexture)));
		this.ImagenBotonLevel_41_50 = ((GUITexture) this.BotonLevel_41_50.GetComponent(typeof(GUITexture)));
		this.ImagenBotonLevel_51_60 = ((GUITexture) this.BotonLevel_51_60.GetComponent(typeof(GUITexture)));
		this.ImagenBotonLevel_61_70 = ((GUITexture) this.BotonLevel_61_70.GetComponent(typeof(GUITexture)));
		this.ImagenBotonLevel_71_80 = ((GUITexture) this.BotonLevel_71_80.GetComponent(typeof(GUITexture)));
		this.ImagenBotonLevel_Bloqueado_1 = ((GUITexture) this.BotonLevel_Bloqueado_1.GetComponent(typeof(GUITexture)));
		this.ImagenBotonLevel_Bloqueado_2 = ((GUITexture) this.BotonLevel_Bloqueado_2.GetComponent(typeof(GUITexture)));
		this.ImagenBotonLevel_Bloqueado_3 = ((GUITexture) this.BotonLevel_Bloqueado_3.GetComponent(typeof(GUITexture)));
		this.ImagenBotonLevel_Bloqueado_4 = ((GUITexture) this.BotonLevel_Bloqueado_4.GetComponent(typeof(GUITexture)));
		this.ImagenBotonLevel_Bloqueado_5 = ((GUITexture) this.BotonLevel_Bloqueado_5.GetComponent(typeof(GUITexture)));
		this.ImagenBotonLevel_Bloqueado_6 = ((GUITexture) this.BotonLevel_Bloqueado_6.GetComponent(typeof(GUITexture)));
		this.ImagenBotonLevel_Bloqueado_7 = ((GUITexture) this.BotonLevel_Bloqueado_7.GetComponent(typeof(GUITexture)));
		this.ImagenFondo = ((GUITexture) this.Fondo.GetComponent(typeof(GUITexture)));
		// Layout depends on the screen width alone; margen is 6% of it, e.g. 43.2 on a
		// 720-pixel-wide screen.
		float margen = Screen.width * 0.06f;
		// lado, the square button side, is a quarter of the width; Screen.width / 4 is integer
		// division before the float conversion, so 720 gives 180 and 730 gives 182, not 182.5.
		float lado = Screen.width / 4;
		Vector3 posicion;
		Rect recuadro;

		// Each image is placed the same way: position zero with z 1 and scale zero, so the texture
		// is drawn only by its pixelInset rectangle in screen pixels from the bottom-left corner,
		// and z 1 keeps it in front of the background at z -1. Vector3 and Rect are structs, hence
		// the copy, edit and write-back steps.
		this.ImagenBotonLevel_1_10.transform.position = Vector3.zero;
		posicion = this.ImagenBotonLevel_1_10.transform.position;
		posicion.z = 1;
		this.ImagenBotonLevel_1_10.transform.position = posicion;
		this.ImagenBotonLevel_1_10.transform.localScale = Vector3.zero;
		recuadro = this.ImagenBotonLevel_1_10.guiTexture.pixelInset;
		recuadro.width = lado;
		this.ImagenBotonLevel_1_10.guiTexture.pixelInset = recuadro;
		recuadro = this.ImagenBotonLevel_1_10.guiTexture.pixelInset;
		recuadro.height = lado;
		this.ImagenBotonLevel_1_10.guiTexture.pixelInset = recuadro;
		recuadro = this.ImagenBotonLevel_1_10.guiTexture.pixelInset;
		// Left column x: Screen.width / 3, an integer division, minus lado / 1.3; on a 720-wide
		// screen that is 240 − 138.46, about 101.5.
		recuadro.x = Screen.width / 3 - lado / 1.3f;
		this.ImagenBotonLevel_1_10.guiTexture.pixelInset = recuadro;
		recuadro = this.ImagenBotonLevel_1_10.guiTexture.pixelInset;
		// Top row y is the rectangle's bottom edge measured up from the screen bottom: on 720×1280
		// it is 1280 − 180 − 43.2 = 1056.8, so the top edge sits one margin below the top of the
		// screen.
		recuadro.y = Screen.height - lado - margen;
		this.ImagenBotonLevel_1_10.guiTexture.pixelInset = recuadro;

		// A saved value above 10 shows the real 11–20 button and hides its placeholder; a value of
		// 25, for example, unlocks 11–20 and 21–30 but keeps 31–40 onward locked.
		if (PlayerPrefs.GetInt("LevelsDesbloqueados") > 10)
		{
			this.BotonLevel_Bloqueado_1.SetActive(false);
			this.ImagenBotonLevel_11_20.transform.position = Vector3.zero;
			posicion = this.ImagenBotonLevel_11_20.transform.position;
			posicion.z = 1;
			this.ImagenBotonLevel_11_20.transform.position = posicion;
			this.ImagenBotonLevel_11_20.transform.localScale = Vector3.zero;
			recuadro = this.ImagenBotonLevel_11_20.guiTexture.pixelInset;
			recuadro.width = lado;
			this.ImagenBotonLevel_11_20.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_11_20.guiTexture.pixelInset;
			recuadro.height = lado;
			this.ImagenBotonLevel_11_20.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_11_20.guiTexture.pixelInset;
			// Right column x: the width was just set to lado, so this is Screen.width − 1.4 ×
			// lado, e.g. 720 − 252 = 468; the locked branch computes the same value from lado
			// directly.
			recuadro.x = Screen.width - recuadro.width * 1.4f;
			this.ImagenBotonLevel_11_20.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_11_20.guiTexture.pixelInset;
			recuadro.y = Screen.height - lado - margen;
			this.ImagenBotonLevel_11_20.guiTexture.pixelInset = recuadro;
		}
		else
		{
			// Locked case: the real button is deactivated and the placeholder takes the identical
			// square, so switching between the two never shifts the grid.
			this.BotonLevel_11_20.SetActive(false);
			this.ImagenBotonLevel_Bloqueado_1.transform.position = Vector3.zero;
			posicion = this.ImagenBotonLevel_Bloqueado_1.transform.position;
			posicion.z = 1;
			this.ImagenBotonLevel_Bloqueado_1.transform.position = posicion;
			this.ImagenBotonLevel_Bloqueado_1.transform.localScale = Vector3.zero;
			recuadro = this.ImagenBotonLevel_Bloqueado_1.guiTexture.pixelInset;
			recuadro.width = lado;
			this.ImagenBotonLevel_Bloqueado_1.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_1.guiTexture.pixelInset;
			recuadro.height = lado;
			this.ImagenBotonLevel_Bloqueado_1.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_1.guiTexture.pixelInset;
			recuadro.x = Screen.width - lado * 1.4f;
			this.ImagenBotonLevel_Bloqueado_1.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_1.guiTexture.pixelInset;
			recuadro.y = Screen.height - lado - margen;
			this.ImagenBotonLevel_Bloqueado_1.guiTexture.pixelInset = recuadro;
		}

		// Second row, left column: 21–30 or its placeholder, unlocked by a saved value above 20.
		if (PlayerPrefs.GetInt("LevelsDesbloqueados") > 20)
		{
			this.BotonLevel_Bloqueado_2.SetActive(false);
			this.ImagenBotonLevel_21_30.transform.position = Vector3.zero;
			posicion = this.ImagenBotonLevel_21_30.transform.position;
			posicion.z = 1;
			this.ImagenBotonLevel_21_30.transform.position = posicion;
			this.ImagenBotonLevel_21_30.transform.localScale = Vector3.zero;
			recuadro = this.ImagenBotonLevel_21_30.guiTexture.pixelInset;
			recuadro.width = lado;
			this.ImagenBotonLevel_21_30.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_21_30.guiTexture.pixelInset;
			recuadro.height = lado;
			this.ImagenBotonLevel_21_30.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_21_30.guiTexture.pixelInset;
			recuadro.x = Screen.width / 3 - recuadro.width / 1.3f;
			this.ImagenBotonLevel_21_30.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_21_30.guiTexture.pixelInset;
			// Each lower row drops by five margins: 1056.8 − 216 = 840.8 on a 720×1280 screen.
			recuadro.y = Screen.height - lado - margen - margen * 5;
			this.ImagenBotonLevel_21_30.guiTexture.pixelInset = recuadro;
		}
		else
		{
			this.BotonLevel_21_30.SetActive(false);
			this.ImagenBotonLevel_Bloqueado_2.transform.position = Vector3.zero;
			posicion = this.ImagenBotonLevel_Bloqueado_2.transform.position;
			posicion.z = 1;
			this.ImagenBotonLevel_Bloqueado_2.transform.position = posicion;
			this.ImagenBotonLevel_Bloqueado_2.transform.localScale = Vector3.zero;
			recuadro = this.ImagenBotonLevel_Bloqueado_2.guiTexture.pixelInset;
			recuadro.width = lado;
			this.ImagenBotonLevel_Bloqueado_2.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_2.guiTexture.pixelInset;
			recuadro.height = lado;
			this.ImagenBotonLevel_Bloqueado_2.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_2.guiTexture.pixelInset;
			recuadro.x = Screen.width / 3 - lado / 1.3f;
			this.ImagenBotonLevel_Bloqueado_2.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_2.guiTexture.pixelInset;
			recuadro.y = Screen.height - lado - margen - margen * 5;
			this.ImagenBotonLevel_Bloqueado_2.guiTexture.pixelInset = recuadro;
		}

		// Second row, right column: 31–40, unlocked above 30.
		if (PlayerPrefs.GetInt("LevelsDesbloqueados") > 30)
		{
			this.BotonLevel_Bloqueado_3.SetActive(false);
			this.ImagenBotonLevel_31_40.transform.position = Vector3.zero;
			posicion = this.ImagenBotonLevel_31_40.transform.position;
			posicion.z = 1;
			this.ImagenBotonLevel_31_40.transform.position = posicion;
			this.ImagenBotonLevel_31_40.transform.localScale = Vector3.zero;
			recuadro = this.ImagenBotonLevel_31_40.guiTexture.pixelInset;
			recuadro.width = lado;
			this.ImagenBotonLevel_31_40.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_31_40.guiTexture.pixelInset;
			recuadro.height = lado;
			this.ImagenBotonLevel_31_40.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_31_40.guiTexture.pixelInset;
			recuadro.x = Screen.width - recuadro.width * 1.4f;
			this.ImagenBotonLevel_31_40.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_31_40.guiTexture.pixelInset;
			recuadro.y = Screen.height - lado - margen - margen * 5;
			this.ImagenBotonLevel_31_40.guiTexture.pixelInset = recuadro;
		}
		else
		{
			this.BotonLevel_31_40.SetActive(false);
			this.ImagenBotonLevel_Bloqueado_3.transform.position = Vector3.zero;
			posicion = this.ImagenBotonLevel_Bloqueado_3.transform.position;
			posicion.z = 1;
			this.ImagenBotonLevel_Bloqueado_3.transform.position = posicion;
			this.ImagenBotonLevel_Bloqueado_3.transform.localScale = Vector3.zero;
			recuadro = this.ImagenBotonLevel_Bloqueado_3.guiTexture.pixelInset;
			recuadro.width = lado;
			this.ImagenBotonLevel_Bloqueado_3.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_3.guiTexture.pixelInset;
			recuadro.height = lado;
			this.ImagenBotonLevel_Bloqueado_3.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_3.guiTexture.pixelInset;
			recuadro.x = Screen.width - lado * 1.4f;
			this.ImagenBotonLevel_Bloqueado_3.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_3.guiTexture.pixelInset;
			recuadro.y = Screen.height - lado - margen - margen * 5;
			this.ImagenBotonLevel_Bloqueado_3.guiTexture.pixelInset = recuadro;
		}

		// Third row, left column: 41–50, unlocked above 40.
		if (PlayerPrefs.GetInt("LevelsDesbloqueados") > 40)
		{
			this.BotonLevel_Bloqueado_4.SetActive(false);
			this.ImagenBotonLevel_41_50.transform.position = Vector3.zero;
			posicion = this.ImagenBotonLevel_41_50.transform.position;
			posicion.z = 1;
			this.ImagenBotonLevel_41_50.transform.position = posicion;
			this.ImagenBotonLevel_41_50.transform.localScale = Vector3.zero;
			recuadro = this.ImagenBotonLevel_41_50.guiTexture.pixelInset;
			recuadro.width = lado;
			this.ImagenBotonLevel_41_50.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_41_50.guiTexture.pixelInset;
			recuadro.height = lado;
			this.ImagenBotonLevel_41_50.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_41_50.guiTexture.pixelInset;
			recuadro.x = Screen.width / 3 - recuadro.width / 1.3f;
			this.ImagenBotonLevel_41_50.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_41_50.guiTexture.pixelInset;
			// Ten margins down: 1056.8 − 432 = 624.8 on 720×1280.
			recuadro.y = Screen.height - lado - margen - margen * 10;
			this.ImagenBotonLevel_41_50.guiTexture.pixelInset = recuadro;
		}
		else
		{
			this.BotonLevel_41_50.SetActive(false);
			this.ImagenBotonLevel_Bloqueado_4.transform.position = Vector3.zero;
			posicion = this.ImagenBotonLevel_Bloqueado_4.transform.position;
			posicion.z = 1;
			this.ImagenBotonLevel_Bloqueado_4.transform.position = posicion;
			this.ImagenBotonLevel_Bloqueado_4.transform.localScale = Vector3.zero;
			recuadro = this.ImagenBotonLevel_Bloqueado_4.guiTexture.pixelInset;
			recuadro.width = lado;
			this.ImagenBotonLevel_Bloqueado_4.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_4.guiTexture.pixelInset;
			recuadro.height = lado;
			this.ImagenBotonLevel_Bloqueado_4.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_4.guiTexture.pixelInset;
			recuadro.x = Screen.width / 3 - lado / 1.3f;
			this.ImagenBotonLevel_Bloqueado_4.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_4.guiTexture.pixelInset;
			recuadro.y = Screen.height - lado - margen - margen * 10;
			this.ImagenBotonLevel_Bloqueado_4.guiTexture.pixelInset = recuadro;
		}

		// Third row, right column: 51–60, unlocked above 50.
		if (PlayerPrefs.GetInt("LevelsDesbloqueados") > 50)
		{
			this.BotonLevel_Bloqueado_5.SetActive(false);
			this.ImagenBotonLevel_51_60.transform.position = Vector3.zero;
			posicion = this.ImagenBotonLevel_51_60.transform.position;
			posicion.z = 1;
			this.ImagenBotonLevel_51_60.transform.position = posicion;
			this.ImagenBotonLevel_51_60.transform.localScale = Vector3.zero;
			recuadro = this.ImagenBotonLevel_51_60.guiTexture.pixelInset;
			recuadro.width = lado;
			this.ImagenBotonLevel_51_60.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_51_60.guiTexture.pixelInset;
			recuadro.height = lado;
			this.ImagenBotonLevel_51_60.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_51_60.guiTexture.pixelInset;
			recuadro.x = Screen.width - recuadro.width * 1.4f;
			this.ImagenBotonLevel_51_60.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_51_60.guiTexture.pixelInset;
			recuadro.y = Screen.height - lado - margen - margen * 10;
			this.ImagenBotonLevel_51_60.guiTexture.pixelInset = recuadro;
		}
		else
		{
			this.BotonLevel_51_60.SetActive(false);
			this.ImagenBotonLevel_Bloqueado_5.transform.position = Vector3.zero;
			posicion = this.ImagenBotonLevel_Bloqueado_5.transform.position;
			posicion.z = 1;
			this.ImagenBotonLevel_Bloqueado_5.transform.position = posicion;
			this.ImagenBotonLevel_Bloqueado_5.transform.localScale = Vector3.zero;
			recuadro = this.ImagenBotonLevel_Bloqueado_5.guiTexture.pixelInset;
			recuadro.width = lado;
			this.ImagenBotonLevel_Bloqueado_5.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_5.guiTexture.pixelInset;
			recuadro.height = lado;
			this.ImagenBotonLevel_Bloqueado_5.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_5.guiTexture.pixelInset;
			recuadro.x = Screen.width - lado * 1.4f;
			this.ImagenBotonLevel_Bloqueado_5.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_5.guiTexture.pixelInset;
			recuadro.y = Screen.height - lado - margen - margen * 10;
			this.ImagenBotonLevel_Bloqueado_5.guiTexture.pixelInset = recuadro;
		}

		// Fourth row, left column: 61–70, unlocked above 60.
		if (PlayerPrefs.GetInt("LevelsDesbloqueados") > 60)
		{
			this.BotonLevel_Bloqueado_6.SetActive(false);
			this.ImagenBotonLevel_61_70.transform.position = Vector3.zero;
			posicion = this.ImagenBotonLevel_61_70.transform.position;
			posicion.z = 1;
			this.ImagenBotonLevel_61_70.transform.position = posicion;
			this.ImagenBotonLevel_61_70.transform.localScale = Vector3.zero;
			recuadro = this.ImagenBotonLevel_61_70.guiTexture.pixelInset;
			recuadro.width = lado;
			this.ImagenBotonLevel_61_70.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_61_70.guiTexture.pixelInset;
			recuadro.height = lado;
			this.ImagenBotonLevel_61_70.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_61_70.guiTexture.pixelInset;
			recuadro.x = Screen.width / 3 - recuadro.width / 1.3f;
			this.ImagenBotonLevel_61_70.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_61_70.guiTexture.pixelInset;
			// Fifteen margins down: 1056.8 − 648 = 408.8 on 720×1280.
			recuadro.y = Screen.height - lado - margen - margen * 15;
			this.ImagenBotonLevel_61_70.guiTexture.pixelInset = recuadro;
		}
		else
		{
			this.BotonLevel_61_70.SetActive(false);
			this.ImagenBotonLevel_Bloqueado_6.transform.position = Vector3.zero;
			posicion = this.ImagenBotonLevel_Bloqueado_6.transform.position;
			posicion.z = 1;
			this.ImagenBotonLevel_Bloqueado_6.transform.position = posicion;
			this.ImagenBotonLevel_Bloqueado_6.transform.localScale = Vector3.zero;
			recuadro = this.ImagenBotonLevel_Bloqueado_6.guiTexture.pixelInset;
			recuadro.width = lado;
			this.ImagenBotonLevel_Bloqueado_6.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_6.guiTexture.pixelInset;
			recuadro.height = lado;
			this.ImagenBotonLevel_Bloqueado_6.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_6.guiTexture.pixelInset;
			recuadro.x = Screen.width / 3 - lado / 1.3f;
			this.ImagenBotonLevel_Bloqueado_6.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_6.guiTexture.pixelInset;
			recuadro.y = Screen.height - lado - margen - margen * 15;
			this.ImagenBotonLevel_Bloqueado_6.guiTexture.pixelInset = recuadro;
		}

		// Fourth row, right column: 71–80, the last block, unlocked above 70.
		if (PlayerPrefs.GetInt("LevelsDesbloqueados") > 70)
		{
			this.BotonLevel_Bloqueado_7.SetActive(false);
			this.ImagenBotonLevel_71_80.transform.position = Vector3.zero;
			posicion = this.ImagenBotonLevel_71_80.transform.position;
			posicion.z = 1;
			this.ImagenBotonLevel_71_80.transform.position = posicion;
			this.ImagenBotonLevel_71_80.transform.localScale = Vector3.zero;
			recuadro = this.ImagenBotonLevel_71_80.guiTexture.pixelInset;
			recuadro.width = lado;
			this.ImagenBotonLevel_71_80.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_71_80.guiTexture.pixelInset;
			recuadro.height = lado;
			this.ImagenBotonLevel_71_80.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_71_80.guiTexture.pixelInset;
			recuadro.x = Screen.width - recuadro.width * 1.4f;
			this.ImagenBotonLevel_71_80.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_71_80.guiTexture.pixelInset;
			recuadro.y = Screen.height - lado - margen - margen * 15;
			this.ImagenBotonLevel_71_80.guiTexture.pixelInset = recuadro;
		}
		else
		{
			this.BotonLevel_71_80.SetActive(false);
			this.ImagenBotonLevel_Bloqueado_7.transform.position = Vector3.zero;
			posicion = this.ImagenBotonLevel_Bloqueado_7.transform.position;
			posicion.z = 1;
			this.ImagenBotonLevel_Bloqueado_7.transform.position = posicion;
			this.ImagenBotonLevel_Bloqueado_7.transform.localScale = Vector3.zero;
			recuadro = this.ImagenBotonLevel_Bloqueado_7.guiTexture.pixelInset;
			recuadro.width = lado;
			this.ImagenBotonLevel_Bloqueado_7.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_7.guiTexture.pixelInset;
			recuadro.height = lado;
			this.ImagenBotonLevel_Bloqueado_7.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_7.guiTexture.pixelInset;
			recuadro.x = Screen.width - lado * 1.4f;
			this.ImagenBotonLevel_Bloqueado_7.guiTexture.pixelInset = recuadro;
			recuadro = this.ImagenBotonLevel_Bloqueado_7.guiTexture.pixelInset;
			recuadro.y = Screen.height - lado - margen - margen * 15;
			this.ImagenBotonLevel_Bloqueado_7.guiTexture.pixelInset = recuadro;
		}

		// The background is anchored to the bottom edge and centred horizontally; z -1 keeps it
		// behind every button placed at z 1.
		this.ImagenFondo.transform.position = Vector3.zero;
		posicion = this.ImagenFondo.transform.position;
		posicion.z = -1;
		this.ImagenFondo.transform.position = posicion;
		this.ImagenFondo.transform.localScale = Vector3.zero;
		recuadro = this.ImagenFondo.guiTexture.pixelInset;
		// Width is 80% of the screen width, e.g. 576 on a 720-wide screen.
		recuadro.width = Screen.width * 0.8f;
		this.ImagenFondo.guiTexture.pixelInset = recuadro;
		recuadro = this.ImagenFondo.guiTexture.pixelInset;
		// Height is 1.7 times that width, so on 720×1280 the image is 576 × 979.2 and does not
		// reach the top of the screen.
		recuadro.height = recuadro.width * 1.7f;
		this.ImagenFondo.guiTexture.pixelInset = recuadro;
		recuadro = this.ImagenFondo.guiTexture.pixelInset;
		// Screen.width / 2 is integer division, so 720 gives 360 − 288 = 72 pixels of left offset;
		// odd widths lose the half pixel before the subtraction.
		recuadro.x = Screen.width / 2 - recuadro.width / 2;
		this.ImagenFondo.guiTexture.pixelInset = recuadro;
		recuadro = this.ImagenFondo.guiTexture.pixelInset;
		recuadro.y = 0;
		this.ImagenFondo.guiTexture.pixelInset = recuadro;
	}
}
