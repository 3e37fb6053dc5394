using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// A host session that answers as it goes, for playing a level: each request ends with `find
/// BotonesHard` (the one object that every scene keeps), whose answer marks the end of the reply.
/// </summary>
public sealed class Partida : IDisposable
{
    const string Marca = "found BotonesHard";
    readonly Process proceso;
    readonly string carpeta;
    public readonly StringBuilder Salida = new StringBuilder();

    public Partida(string prefs = null)
    {
        carpeta = Directory.CreateTempSubdirectory("juego").FullName;
        if (prefs != null)
            File.WriteAllText(Path.Combine(carpeta, "PlayerPrefs.txt"), prefs);
        proceso = Process.Start(new ProcessStartInfo("dotnet", "\"" + typeof(Programa).Assembly.Location + "\"")
        {
            WorkingDirectory = carpeta,
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        });
    }

    public string Prefs
    {
        get
        {
            string archivo = Path.Combine(carpeta, "PlayerPrefs.txt");
            return File.Exists(archivo) ? File.ReadAllText(archivo) : "";
        }
    }

    /// <summary>Sends commands; what they print is read with the next request.</summary>
    public void Enviar(string comandos)
    {
        proceso.StandardInput.Write(comandos);
        proceso.StandardInput.Flush();
    }

    public List<string> Pedir(string comandos)
    {
        Enviar(comandos + "find BotonesHard\n");
        var lineas = new List<string>();
        string linea;
        while ((linea = proceso.StandardOutput.ReadLine()) != null && !linea.StartsWith(Marca))
        {
            lineas.Add(linea);
            Salida.AppendLine(linea);
        }
        return lineas;
    }

    public void Dispose()
    {
        proceso.StandardInput.Close();
        Salida.Append(proceso.StandardOutput.ReadToEnd());
        proceso.WaitForExit();
        Directory.Delete(carpeta, true);
    }

    static string Toque(int x, int y) { return "touch " + x + " " + y + "\nwait 0.1\nrelease\n"; }

    /// <summary>From the start: the Levels button, then group 1-10.</summary>
    public void EntrarAlNivel1()
    {
        Pedir("wait 1.6\n" + Toque(240, 420) + "wait 0.1\n" + Toque(127, 711) + "wait 0.1\n");
    }

    static readonly Dictionary<(int, int), (int, int)> Joystick = new Dictionary<(int, int), (int, int)>
    {
        { (1, 0), (215, 120) }, { (-1, 0), (25, 120) }, { (0, 1), (120, 215) }, { (0, -1), (120, 25) }
    };

    const double Bajo = 15.5, Alto = 44.5;

    /// <summary>The way on from a ring corner where the player stands, going round one way or the other.</summary>
    static (int, int)? Esquina(double x, double z, int sentido)
    {
        Func<double, double, bool> cerca = (a, b) => Math.Abs(a - b) < 0.6;
        if (cerca(x, Alto) && cerca(z, Bajo)) return sentido > 0 ? (0, 1) : (-1, 0);
        if (cerca(x, Alto) && cerca(z, Alto)) return sentido > 0 ? (-1, 0) : (0, -1);
        if (cerca(x, Bajo) && cerca(z, Alto)) return sentido > 0 ? (0, -1) : (1, 0);
        if (cerca(x, Bajo) && cerca(z, Bajo)) return sentido > 0 ? (1, 0) : (0, 1);
        return null;
    }

    static double[] Posicion(string linea)
    {
        return Regex.Match(linea, @"\(([-0-9., ]*)\)$").Groups[1].Value.Split(',')
            .Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
    }

    /// <summary>
    /// Plays the level as a player would: round the ring, turning at each corner where the player
    /// stops; when a spider comes from ahead, back the other way, dropping a bomb for it. Returns
    /// the next scene loaded, or null past the time limit.
    /// </summary>
    public string JugarNivel(double limite = 300)
    {
        int sentido = 1;
        (int x, int z) rumbo = (1, 0);
        double espera = 0, t = 0;
        bool muerto = false;
        double[] ultima = null;
        while (t < limite)
        {
            List<string> lineas = Pedir("wait 0.1\nfind Player\nfind Spider_1\nfind Spider_2\nfind Spider_3\nfind Spider_4\n");
            t += 0.1;
            string escena = lineas.FirstOrDefault(l => l.StartsWith("scene: "));
            if (escena != null)
                return escena.Substring(7);
            string jugador = lineas.FirstOrDefault(l => l.StartsWith("found PIK-MAN"));
            if (jugador == null)
            {
                muerto = true;
                continue;
            }
            if (muerto)
            {
                rumbo = (1, 0);
                sentido = 1;
                muerto = false;
            }
            double[] p = Posicion(jugador);
            espera -= 0.1;
            if (espera <= 0)
                foreach (double[] s in lineas.Where(l => l.StartsWith("found Spider_")).Select(Posicion))
                {
                    double dx = s[0] - p[0], dz = s[2] - p[2];
                    if (Math.Abs(dx) + Math.Abs(dz) < 10 && dx * rumbo.x + dz * rumbo.z > 0 && Math.Abs(dx * rumbo.z) + Math.Abs(dz * rumbo.x) < 3)
                    {
                        sentido = -sentido;
                        espera = 1.5;
                        rumbo = (-rumbo.x, -rumbo.z);
                        Enviar(Toque(Joystick[rumbo].Item1, Joystick[rumbo].Item2) + Toque(416, 74));
                        break;
                    }
                }
            (int, int)? giro = ultima != null && ultima[0] == p[0] && ultima[2] == p[2] ? Esquina(p[0], p[2], sentido) : null;
            ultima = p;
            if (giro.HasValue && giro.Value != rumbo)
            {
                rumbo = giro.Value;
                Enviar(Toque(Joystick[rumbo].Item1, Joystick[rumbo].Item2));
            }
        }
        return null;
    }
}
