/*
 * Runs a touch-driven pause menu. The pause button is always shown, and while paused a Resume
 * button and a Back button appear. A touch on a button only dims it and marks it pressed; the
 * action runs on the first frame with no touches at all, so a press acts on release. Pausing stops
 * game time, mutes audio and dims the two scene lights. Resume restores all three, and Back
 * restores time and volume before loading another scene.
 */
using System;
using UnityEngine;

[Serializable]
public class ManejadorGUIMenuPausa : MonoBehaviour
{
    private GameObject BotonResume;
    private GameObject BotonBack;
    private GameObject BotonPausa;
    private GUITexture ImagenBotonBack;
    private GUITexture ImagenBotonPausa;
    private GUITexture ImagenBotonResume;
    /// <summary>
    /// Each flag is set on touch and cleared when its action runs on release, and it stays set
    /// across frames while any finger remains down.
    /// </summary>
    private bool BotonBackPulsado;
    private bool BotonPausaPulsado;
    private bool BotonResumePulsado;
    /// <summary>
    /// True from a pause release until a Resume or Back release. Touches reach the pause button
    /// only while it is false and the other two buttons only while it is true.
    /// </summary>
    private bool pausa;
    private Light Luz_1;
    private Light Luz_2;

    public virtual void Awake()
    {
        // Buttons and lights are looked up by name once. Each named object must exist in the scene
        // with a GUITexture or a Light, because the casts and every later call depend on them.
        BotonResume = GameObject.Find("BotonResume");
        BotonBack = GameObject.Find("BotonBack");
        BotonPausa = GameObject.Find("BotonPausa");
        ImagenBotonResume = (GUITexture) BotonResume.GetComponent(typeof(GUITexture));
        ImagenBotonPausa = (GUITexture) BotonPausa.GetComponent(typeof(GUITexture));
        ImagenBotonBack = (GUITexture) BotonBack.GetComponent(typeof(GUITexture));
        SituarBotonesMenuPausa();
        GameObject Luz1 = GameObject.Find("Luz_1");
        GameObject Luz2 = GameObject.Find("Luz_2");
        Luz_1 = (Light) Luz1.GetComponent(typeof(Light));
        Luz_2 = (Light) Luz2.GetComponent(typeof(Light));
    }

    public virtual void Start()
    {
        // 0.4 is the normal light level that Resume restores. Resume and Back start hidden because
        // the game starts unpaused.
        Luz_1.intensity = 0.4f;
        Luz_2.intensity = 0.4f;
        ((GUITexture) BotonResume.GetComponent(typeof(GUITexture))).enabled = false;
        ((GUITexture) BotonBack.GetComponent(typeof(GUITexture))).enabled = false;
    }

    public virtual void Update()
    {
        int I;
        // Every iteration tests touch I, so any finger can press a button.
        for (I = 0; I < Input.touchCount; I++)
            if (ImagenBotonPausa.HitTest(Input.GetTouch(I).position) && !pausa)
            {
                float AlphaTouch = 0.3f;
                Color color = ImagenBotonPausa.color;
                color.a = AlphaTouch;
                ImagenBotonPausa.color = color;
                BotonPausaPulsado = true;
            }
            else if (ImagenBotonResume.HitTest(Input.GetTouch(I).position) && pausa == true)
            {
                float AlphaTouch = 0.3f;
                Color color = ImagenBotonResume.color;
                color.a = AlphaTouch;
                ImagenBotonResume.color = color;
                BotonResumePulsado = true;
            }
            else if (ImagenBotonBack.HitTest(Input.GetTouch(I).position) && pausa == true)
            {
                float AlphaTouch = 0.3f;
                Color color = ImagenBotonBack.color;
                color.a = AlphaTouch;
                ImagenBotonBack.color = color;
                BotonBackPulsado = true;
            }
        // Once no finger is down, at most one pressed action runs per frame, checked in the order
        // Pause, Resume, Back. A flag that loses out stays set for a later frame.
        if (Input.touchCount == 0 && BotonPausaPulsado == true)
        {
            BotonPausaPulsado = false;
            int Alpha = 1;
            Color color = ImagenBotonPausa.color;
            color.a = Alpha;
            ImagenBotonPausa.color = color;
            pausa = true;
            // timeScale 0 halts time-scaled motion and physics, but Update still runs every frame,
            // so this menu keeps reading touches during the pause.
            Time.timeScale = 0;
            // AudioListener.volume is global, so this mutes all sound. The lights drop to half
            // their normal 0.4.
            AudioListener.volume = 0;
            Luz_1.intensity = 0.2f;
            Luz_2.intensity = 0.2f;
            ((GUITexture) BotonResume.GetComponent(typeof(GUITexture))).enabled = true;
            ((GUITexture) BotonBack.GetComponent(typeof(GUITexture))).enabled = true;
        }
        else
        {
            if (Input.touchCount == 0 && BotonResumePulsado == true)
            {
                BotonResumePulsado = false;
                int Alpha = 1;
                Color color = ImagenBotonResume.color;
                color.a = Alpha;
                ImagenBotonResume.color = color;
                pausa = false;
                Time.timeScale = 1;
                AudioListener.volume = 1;
                Luz_1.intensity = 0.4f;
                Luz_2.intensity = 0.4f;
                ((GUITexture) BotonResume.GetComponent(typeof(GUITexture))).enabled = false;
                ((GUITexture) BotonBack.GetComponent(typeof(GUITexture))).enabled = false;
            }
            else
            {
                if (Input.touchCount == 0 && BotonBackPulsado == true)
                {
                    BotonBackPulsado = false;
                    int Alpha = 1;
                    Color color = ImagenBotonBack.color;
                    color.a = Alpha;
                    ImagenBotonBack.color = color;
                    pausa = false;
                    Time.timeScale = 1;
                    AudioListener.volume = 1;
                    // Time and volume are reset before loading because both are global, and they
                    // would otherwise carry into the next scene paused and muted.
                    Application.LoadLevel("EscenaIntermediaPublicidad");
                }
            }
        }
    }

    public virtual void SituarBotonesMenuPausa()
    {
        // On an 800 by 480 screen the spacing is 480 / 10 = 48, divided as integers before
        // becoming a float. The pause button becomes a 160 by 160 square at (616, 96).
        float EspacioEntreBotones = Screen.height / 10;
        // Zero position and scale make pixelInset the whole screen-pixel rectangle of the
        // GUITexture, measured from the bottom-left corner.
        ImagenBotonPausa.transform.position = Vector3.zero;
        ImagenBotonPausa.transform.localScale = Vector3.zero;
        int TamanoBotonPausaX = Screen.width / 5;
        // pixelInset is a Rect struct, so each change is made on a copy that is then written back.
        var pixelInset = ImagenBotonPausa.guiTexture.pixelInset;
        pixelInset.width = TamanoBotonPausaX;
        ImagenBotonPausa.guiTexture.pixelInset = pixelInset;
        // Height is copied from the width just set, which keeps the pause button square.
        float TamanoBotonPausaY = ImagenBotonPausa.guiTexture.pixelInset.width;
        pixelInset = ImagenBotonPausa.guiTexture.pixelInset;
        pixelInset.height = TamanoBotonPausaY;
        ImagenBotonPausa.guiTexture.pixelInset = pixelInset;
        float PosicionX_BotonPausa = Screen.width * 0.77f;
        pixelInset = ImagenBotonPausa.guiTexture.pixelInset;
        pixelInset.x = PosicionX_BotonPausa;
        ImagenBotonPausa.guiTexture.pixelInset = pixelInset;
        float PosicionY_BotonPausa = Screen.height * 0.2f;
        pixelInset = ImagenBotonPausa.guiTexture.pixelInset;
        pixelInset.y = PosicionY_BotonPausa;
        ImagenBotonPausa.guiTexture.pixelInset = pixelInset;
        ImagenBotonResume.transform.position = Vector3.zero;
        ImagenBotonResume.transform.localScale = Vector3.zero;
        float TamanoBotonResumeX = Screen.width / 1.7f;
        pixelInset = ImagenBotonResume.guiTexture.pixelInset;
        pixelInset.width = TamanoBotonResumeX;
        ImagenBotonResume.guiTexture.pixelInset = pixelInset;
        // This is integer division, so 480 / 11 gives 43 pixels, while the width 800 / 1.7 stays
        // fractional at about 470.6.
        int TamanoBotonResumeY = Screen.height / 11;
        pixelInset = ImagenBotonResume.guiTexture.pixelInset;
        pixelInset.height = TamanoBotonResumeY;
        ImagenBotonResume.guiTexture.pixelInset = pixelInset;
        // Centers the button using the width just stored, so for a 470.6-wide button x is 400 -
        // 235.3 = 164.7.
        float PosicionX_BotonResume = Screen.width / 2 -
                                      ImagenBotonResume.guiTexture.pixelInset.width / 2;
        pixelInset = ImagenBotonResume.guiTexture.pixelInset;
        pixelInset.x = PosicionX_BotonResume;
        ImagenBotonResume.guiTexture.pixelInset = pixelInset;
        // 480 / 1.5 - 48 puts the bottom of Resume at 272. Back uses 2.8 spacings, 320 - 134.4 =
        // 185.6, which leaves about 43 pixels between the two 43-pixel buttons.
        float PosicionY_BotonResume = Screen.height / 1.5f - EspacioEntreBotones;
        pixelInset = ImagenBotonResume.guiTexture.pixelInset;
        pixelInset.y = PosicionY_BotonResume;
        ImagenBotonResume.guiTexture.pixelInset = pixelInset;
        ImagenBotonBack.transform.position = Vector3.zero;
        ImagenBotonBack.transform.localScale = Vector3.zero;
        float TamanoBotonBackX = Screen.width / 1.7f;
        pixelInset = ImagenBotonBack.guiTexture.pixelInset;
        pixelInset.width = TamanoBotonBackX;
        ImagenBotonBack.guiTexture.pixelInset = pixelInset;
        int TamanoBotonBackY = Screen.height / 11;
        pixelInset = ImagenBotonBack.guiTexture.pixelInset;
        pixelInset.height = TamanoBotonBackY;
        ImagenBotonBack.guiTexture.pixelInset = pixelInset;
        float PosicionX_BotonBack = Screen.width / 2 -
                                    ImagenBotonBack.guiTexture.pixelInset.width / 2;
        pixelInset = ImagenBotonBack.guiTexture.pixelInset;
        pixelInset.x = PosicionX_BotonBack;
        ImagenBotonBack.guiTexture.pixelInset = pixelInset;
        float PosicionY_BotonBack = Screen.height / 1.5f - EspacioEntreBotones * 2.8f;
        pixelInset = ImagenBotonBack.guiTexture.pixelInset;
        pixelInset.y = PosicionY_BotonBack;
        ImagenBotonBack.guiTexture.pixelInset = pixelInset;
    }

    public virtual void Main()
    {
    }
}
