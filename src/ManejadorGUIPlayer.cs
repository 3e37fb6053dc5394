/*
 * Draws the in-game HUD with the immediate-mode GUI. It shows bomb counts and, when the elite
 * level is loaded, grenade and shield counts, plus lives, score and level number, all read from
 * GestionPartida and VariablesGlobales on every OnGUI call. Sizes and positions come from values
 * computed once in Awake from the screen size, so icons and text scale with resolution.
 */
using System;
using UnityEngine;

[Serializable]
public class ManejadorGUIPlayer : MonoBehaviour
{
    public Texture2D ImagenBomba;
    public Texture2D ImagenVida;
    public Texture2D ImagenGranada;
    public Texture2D ImagenShield;
    public GUISkin MiSkin;
    private float Ancho_Pantalla;
    private float SizeImagenBomba;
    private float MargenSuperior;

    public virtual void Awake()
    {
        EstablecerParametrosOnGUI();
    }

    public virtual void OnGUI()
    {
        GUI.skin = MiSkin;
        // Icons run right to left at multiples of the icon size from the right edge, with each
        // count label 0.8 icon to its right. At 800 pixels wide with an 80-pixel icon, the bomb
        // icon is at x 656 and its count at 720.
        GUI.Label(
            new Rect(Ancho_Pantalla - 1.8f * SizeImagenBomba, MargenSuperior, SizeImagenBomba, SizeImagenBomba),
            ImagenBomba);
        GUI.Label(
            new Rect(Ancho_Pantalla - SizeImagenBomba, SizeImagenBomba / 2, SizeImagenBomba, SizeImagenBomba),
            "X " + GestionPartida.NumeroBombas);
        if (VariablesGlobales.LevelEliteCargado == true)
        {
            GUI.Label(
                new Rect(Ancho_Pantalla - 3.3f * SizeImagenBomba, MargenSuperior, SizeImagenBomba, SizeImagenBomba),
                ImagenGranada);
            GUI.Label(
                new Rect(Ancho_Pantalla - 2.5f * SizeImagenBomba, SizeImagenBomba / 2, SizeImagenBomba,
                    SizeImagenBomba),
                "X " + GestionPartida.NumeroGranadas);
            GUI.Label(
                new Rect(Ancho_Pantalla - 4.8f * SizeImagenBomba, MargenSuperior, SizeImagenBomba, SizeImagenBomba),
                ImagenShield);
            GUI.Label(
                new Rect(Ancho_Pantalla - 4f * SizeImagenBomba, SizeImagenBomba / 2, SizeImagenBomba,
                    SizeImagenBomba),
                "X " + GestionPartida.NumeroBombasShield);
        }
        // Lives are hidden once GestionPartida.GameOver is set.
        if (!GestionPartida.GameOver)
        {
            GUI.Label(
                new Rect(Ancho_Pantalla - 6.2f * SizeImagenBomba, MargenSuperior, SizeImagenBomba, SizeImagenBomba),
                ImagenVida);
            GUI.Label(
                new Rect(Ancho_Pantalla - 5.4f * SizeImagenBomba, SizeImagenBomba / 2, SizeImagenBomba,
                    SizeImagenBomba),
                "X " + VariablesGlobales.NumeroVidasActuales);
        }
        GUI.Label(new Rect(SizeImagenBomba / 5, MargenSuperior, SizeImagenBomba * 5, SizeImagenBomba),
            "SCORE: " + VariablesGlobales.SCORE);
        // MargenSuperior * 40 is 4% of the screen height, so the level line sits just below the
        // score.
        GUI.Label(new Rect(SizeImagenBomba / 5, MargenSuperior * 40, SizeImagenBomba * 5, SizeImagenBomba),
            "LEVEL: " + VariablesGlobales.NumeroNivelActual);
    }

    public virtual void EstablecerParametrosOnGUI()
    {
        Ancho_Pantalla = Screen.width;
        // Both divisions are done in integers, so an 800-pixel width gives font size 26 and icon
        // size 80.
        MiSkin.label.fontSize = Screen.width / 30;
        SizeImagenBomba = Screen.width / 10;
        MargenSuperior = Screen.height * 0.001f;
    }

    public virtual void Main()
    {
    }
}
