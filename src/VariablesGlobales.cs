/*
 * Game-wide level, lives, extra-life, elite-level and score state kept in static fields, so the
 * values persist across scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class VariablesGlobales : MonoBehaviour
{
    [NonSerialized]
    public static int NumeroNivelActual;
    [NonSerialized]
    public static int NumeroVidasActuales;
    [NonSerialized]
    public static int NumeroVidaExtra;
    [NonSerialized]
    public static bool LevelEliteCargado = true;
    [NonSerialized]
    public static int SCORE;
}
