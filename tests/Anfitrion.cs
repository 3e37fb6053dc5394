using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the host program as a user does: commands on its input, lines from its output.</summary>
public static class Anfitrion
{
    /// <summary>
    /// Starts the host in a fresh folder holding the given PlayerPrefs.txt, feeds it the commands
    /// and returns what it printed; prefs holds the saved file afterwards.
    /// </summary>
    public static string Correr(string comandos, ref string prefs)
    {
        string carpeta = Directory.CreateTempSubdirectory("juego").FullName;
        string archivo = Path.Combine(carpeta, "PlayerPrefs.txt");
        if (prefs != null)
            File.WriteAllText(archivo, prefs);
        var inicio = new ProcessStartInfo("dotnet", "\"" + typeof(Programa).Assembly.Location + "\"")
        {
            WorkingDirectory = carpeta,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            StandardOutputEncoding = Encoding.UTF8
        };
        using (Process proceso = Process.Start(inicio))
        {
            proceso.StandardInput.Write(comandos);
            proceso.StandardInput.Close();
            string salida = proceso.StandardOutput.ReadToEnd();
            proceso.WaitForExit();
            prefs = File.Exists(archivo) ? File.ReadAllText(archivo) : "";
            Directory.Delete(carpeta, true);
            return salida;
        }
    }

    public static string Correr(string comandos, string prefs = null)
    {
        return Correr(comandos, ref prefs);
    }
}
