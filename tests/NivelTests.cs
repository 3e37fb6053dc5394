/*
 * Enters level 1 through the host and checks the player's walk and the cubes, the ball score and
 * the HUD, clearing a level and pause. Nivel1 and Nivel1Elite are shared with LuchaTests and
 * together take 2 s of waits. Times in the tests count from the end of that prefix.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Anfitrion;

/// <summary>The level scene: board, player, joystick, balls, HUD, pause and level completion.</summary>
public class NivelTests
{
    // From the start: Levels (or Elite), then group 1-10.
    public const string Nivel1 = "wait 1.6\n" + "touch 240 420\nwait 0.1\nrelease\nwait 0.1\n" + "touch 127 711\nwait 0.1\nrelease\nwait 0.1\n";
    /// <summary>
    /// Same path as Nivel1, but through the Elite button.
    /// </summary>
    public const string Nivel1Elite = "wait 1.6\n" + "touch 240 360\nwait 0.1\nrelease\nwait 0.1\n" + "touch 127 711\nwait 0.1\nrelease\nwait 0.1\n";

    // Joystick sides, held for a moment.
    const string Derecha = "touch 215 120\nwait 0.1\nrelease\n", Izquierda = "touch 25 120\nwait 0.1\nrelease\n",
        Arriba = "touch 120 215\nwait 0.1\nrelease\n", Abajo = "touch 120 25\nwait 0.1\nrelease\n";

    /// <summary>
    /// A prefix match, so "Spider_" catches every spider and "Bola" every ball.
    /// </summary>
    public static string[] Encontrados(string salida, string nombre)
    {
        return salida.Split('\n').Where(l => l.StartsWith("found " + nombre)).ToArray();
    }

    [Fact]
    public void PlayerWalksOnTheFloorTurnsWithTheJoystickAndStopsAtCubes()
    {
        // The player is at x 38.27 after 0.5 s, and left for 0.4 s takes it 2 back. After turning
        // right it stops at x 44.5 against a cube, then up reaches z 18 and down z 15.5. Both
        // modes lay 228 cubes, blue in normal and red in elite.
        string salida = Correr(Nivel1 + "wait 0.5\nfind Player\n" + Izquierda + "wait 0.4\nfind Player\n" + Derecha
                               + "wait 3\nfind Player\n" + Arriba + "wait 0.4\nfind Player\n" + Abajo + "wait 0.6\nfind Player\nfind CuboObstaculo\n");
        Assert.Equal(new[]
        {
            "found PIK-MAN(Clone) (38.27, 9.5, 16)", "found PIK-MAN(Clone) (36.27, 9.5, 16)", "found PIK-MAN(Clone) (44.5, 9.5, 16)",
            "found PIK-MAN(Clone) (44.5, 9.5, 18)", "found PIK-MAN(Clone) (44.5, 9.5, 15.5)"
        }, Encontrados(salida, "PIK-MAN"));
        Assert.Equal(228, Encontrados(salida, "Cubo_Azul").Length);
        Assert.Equal(228, Encontrados(Correr(Nivel1Elite + "find CuboObstaculo\n"), "Cubo_Rojo").Length);
    }

    [Fact]
    public void BallsScoreTenEachAndTheHudShowsTheCounters()
    {
        // Two balls eaten in 1.2 s give two Bola sounds and a score of 20, and 26 balls remain.
        string salida = Correr(Nivel1 + "wait 1.2\nscreen\nfind Bola\n");
        Assert.Equal(2, Regex.Matches(salida, "^sound: Bola$", RegexOptions.Multiline).Count);
        Assert.Equal(26, Encontrados(salida, "Bola").Length);
        string[] pantalla = salida.Split('\n');
        Assert.Contains("label 9.6,0.8,240,48 SCORE: 20", pantalla);
        Assert.Contains("label 9.6,32,240,48 LEVEL: 1", pantalla);
        Assert.Contains("label 432,24,48,48 X 5", pantalla);
        Assert.Contains("label 220.8,24,48,48 X 3", pantalla);
        Assert.Contains("label 369.23,210.53,96,96 FRAMES: 30.00", pantalla);
        Assert.DoesNotContain("label 249.6,0.8,48,48 [ImagenShield]", pantalla);

        // Only elite adds the grenade and shield icons with their counters of 5 and 1.
        string[] elite = Correr(Nivel1Elite + "wait 0.1\nscreen\n").Split('\n');
        Assert.Contains("label 321.6,0.8,48,48 [ImagenGranada]", elite);
        Assert.Contains("label 360,24,48,48 X 5", elite);
        Assert.Contains("label 249.6,0.8,48,48 [ImagenShield]", elite);
        Assert.Contains("label 288,24,48,48 X 1", elite);
    }

    [Fact]
    public void ClearingEveryBallLoadsTheNextLevelAndSavesTheUnlock()
    {
        using (Partida partida = new Partida())
        {
            partida.EntrarAlNivel1();
            // JugarNivel returns the scene loaded after the level is cleared. The 28 Bola sounds
            // before it match the 26 balls left plus the 2 already eaten in the test above.
            Assert.Equal("Escena-2", partida.JugarNivel());
            string salida = partida.Salida.ToString();
            salida = salida.Substring(0, salida.IndexOf("scene: Escena-2"));
            Assert.Equal(28, Regex.Matches(salida, "^sound: Bola$", RegexOptions.Multiline).Count);
            Assert.Contains("LevelsDesbloqueados=2", partida.Prefs);
            Assert.Contains(partida.Pedir("wait 0.1\nscreen\n"), l => l.EndsWith(" LEVEL: 2"));
        }
    }

    [Fact]
    public void PauseStopsTimeAndResumeOrBackLeaveIt()
    {
        const string Pausa = "touch 417 208\nwait 0.1\nrelease\nwait 0.1\n";
        // The player's position stays the same across 1 s of pause and changes after Resume at 240
        // 490. Back at 240 345 leads to the ad scene and then to the start menu.
        string salida = Correr(Nivel1 + "wait 0.5\n" + Pausa + "find Player\nscreen\nwait 1\nfind Player\n"
                               + "touch 240 490\nwait 0.1\nrelease\nwait 0.5\nfind Player\nscreen\n"
                               + Pausa + "touch 240 345\nwait 0.1\nrelease\nwait 0.1\nwait 1.8\nscreen\nwait 0.3\n");
        string[] posiciones = Encontrados(salida, "PIK-MAN");
        Assert.Equal(posiciones[0], posiciones[1]);
        Assert.NotEqual(posiciones[1], posiciones[2]);
        string[] pantallas = salida.Split("screen: ");
        Assert.Contains("texture BotonResume 98.82,453.33,282.35,72 alpha 1", pantallas[1]);
        Assert.Contains("texture BotonBack 98.82,309.33,282.35,72 alpha 1", pantallas[1]);
        Assert.DoesNotContain("texture BotonResume", pantallas[2]);
        Assert.StartsWith("EscenaIntermediaPublicidad", pantallas[3]);
        Assert.Contains("scene: EscenaIntermediaPublicidad\nad: displayInterstital\n", salida);
        Assert.Contains("scene: PantallaMenuInicio", pantallas[3]);
    }
}
