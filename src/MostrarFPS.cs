/*
 * Shows an on-screen frame-rate label that Update refreshes every updateInterval seconds with the
 * mean of timeScale/deltaTime over the frames in that window. Awake sizes and places the label
 * once from the screen dimensions, and OnGUI draws it with the assigned skin.
 */
using System;
using UnityEngine;

[Serializable]
public class MostrarFPS : MonoBehaviour
{
    private float updateInterval;
    private float accum;
    private int frames;
    private float timeleft;
    private string Frames;
    private float Ancho_Pantalla;
    private float Ancho_GUI_FRAMES;
    private float Alto_GUI_FRAMES;
    private float Posicion_X_FRAMES;
    private float Posicion_Y_FRAMES;
    public GUISkin MiSkin;

    public MostrarFPS()
    {
        updateInterval = 0.5f;
    }

    public virtual void Awake()
    {
        Ancho_Pantalla = Screen.width;
        // Screen.width / 5 is integer division, so a width of 1280 gives 256 for both the label
        // width and height. Placement uses float division, so 1280 / 1.3 gives about 984.6.
        Ancho_GUI_FRAMES = Screen.width / 5;
        Alto_GUI_FRAMES = Screen.width / 5;
        Posicion_X_FRAMES = Ancho_Pantalla / 1.3f;
        Posicion_Y_FRAMES = Screen.height / 3.8f;
    }

    public virtual void Start()
    {
        timeleft = updateInterval;
    }

    public virtual void Update()
    {
        timeleft -= Time.deltaTime;
        // A paused frame (deltaTime 0) adds 0, so the pause pulls the next average down and never
        // makes it NaN. For example, 30 frames at 1/60 s with timeScale 1 average to 60.00.
        accum += Time.deltaTime > 0 ? Time.timeScale / Time.deltaTime : 0;
        ++frames;
        // Until the window ends only the sums grow and Frames keeps its last value. Frames is null
        // before the first window, so the label then reads "FRAMES: ".
        if (!(timeleft <= 0))
            return;
        // Resets to a full interval instead of carrying any overshoot into the next window.
        timeleft = updateInterval;
        Frames = string.Empty + (accum / frames).ToString("f2");
        accum = 0.0f;
        frames = 0;
    }

    public virtual void OnGUI()
    {
        GUI.skin = MiSkin;
        GUI.Label(new Rect(Posicion_X_FRAMES, Posicion_Y_FRAMES, Ancho_GUI_FRAMES, Alto_GUI_FRAMES), "FRAMES: " + Frames);
    }
}
