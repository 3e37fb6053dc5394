/*
 * Main sends all output through an auto-flushing writer given to Motor, registers the menu scenes
 * and then the level scenes, and loads the presentation screen. It then runs one trimmed input
 * line at a time until Motor reports it has finished or input ends. The commands are touch x y,
 * release, key NAME, wait SECONDS, screen, find TAG and quit. A missing or malformed argument
 * prints one error line, and the loop carries on.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host: registers the scenes and prefabs, loads the splash and reads one command a line from
/// standard input until its end or `quit`.
/// </summary>
public static class Programa
{
    public static void Main()
    {
        // Flushes text already buffered in Console.Out before a second writer is opened on the
        // same output stream, so earlier text is written first.
        Console.Out.Flush();
        var salida = new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true };
        Motor.Salida = salida;
        EscenasMenu.Registrar();
        EscenaNivel.Registrar();
        Motor.CargarEscena(EscenasMenu.Presentacion);
        string linea;
        while (!Motor.Terminado && (linea = Console.In.ReadLine()) != null)
            Ejecutar(linea.Trim());
    }

    /// <summary>
    /// The invariant culture makes "1.5" parse the same under any system locale.
    /// </summary>
    static float Numero(string texto) { return float.Parse(texto, CultureInfo.InvariantCulture); }

    static void Ejecutar(string linea)
    {
        // Null separators split on any whitespace, and dropping empty entries lets runs of spaces
        // pass.
        string[] partes = linea.Split((char[]) null, StringSplitOptions.RemoveEmptyEntries);
        if (partes.Length == 0)
            return;
        try
        {
            switch (partes[0])
            {
                case "touch": Motor.Tocar(Numero(partes[1]), Numero(partes[2])); break;
                case "release": Motor.Soltar(); break;
                // An unknown key name makes Enum.Parse throw ArgumentException, which the catch
                // below turns into an error line.
                case "key": Motor.Tecla((KeyCode) Enum.Parse(typeof(KeyCode), partes[1])); break;
                case "wait": Motor.Esperar(Numero(partes[1])); break;
                case "screen": Pantalla(); break;
                case "find": Buscar(partes[1]); break;
                case "quit": Application.Quit(); break;
                default: Motor.Escribir("error: unknown command '" + partes[0] + "'"); break;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
            Motor.Escribir("error: bad command '" + linea + "'");
        }
    }

    /// <summary>What the screen shows: visible textures, active texts and the last frame's labels.</summary>
    static void Pantalla()
    {
        Motor.Escribir("screen: " + Motor.EscenaActual);
        // A snapshot, so the loop walks a fixed list.
        foreach (GameObject g in Motor.Activos().ToList())
        {
            GUITexture textura = g.GetComponent<GUITexture>();
            if (textura != null && textura.enabled)
                Motor.Escribir("texture " + g.name + " " + textura.pixelInset + " alpha " + Mathf.Texto(textura.color.a));
            GUIText texto = g.GetComponent<GUIText>();
            if (texto != null && texto.enabled)
                Motor.Escribir("text " + texto.text);
        }
        foreach (string etiqueta in Motor.EtiquetasGUI)
            Motor.Escribir(etiqueta);
    }

    static void Buscar(string etiqueta)
    {
        foreach (GameObject g in GameObject.FindGameObjectsWithTag(etiqueta))
            Motor.Escribir("found " + g.name + " " + g.transform.position);
    }
}
