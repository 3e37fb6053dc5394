/*
 * Checks the game's rules by building scenes through Motor, loading them and stepping a frame,
 * then calling the components' methods and reading the static VariablesGlobales, PlayerPrefs and
 * the private cost matrix. Tablero and Matriz serve the two pathfinding tests; Gestion gives a
 * fresh GestionPartida for the life, unlock, level-change and start tests. Because those values
 * are static, each test sets the ones it asserts on before acting.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on, through the scripts running on the engine stand-in.</summary>
public class ReglasTests
{
    /// <summary>
    /// Loads a 16x16 board of cells named XXYY: free tiles in rows 0 to 3, cut by a wall of obstacle
    /// markers at x = 5 but for row 3, all else obstacles; and a walker of the given kind aiming at
    /// tile 0201. Runs one frame.
    /// </summary>
    static T Tablero<T>() where T : MonoBehaviour
    {
        T caminante = null;
        // The builder runs when the scene loads, so caminante is filled in through the closure
        // only by CargarEscena.
        Motor.RegistrarEscena("tablero", () =>
        {
            for (int x = 0; x < 16; x++)
                for (int y = 0; y < 16; y++)
                    new GameObject(x.ToString("00") + y.ToString("00")) { tag = y > 3 || x == 5 && y < 3 ? "Obstaculo" : "PuntoMatriz" };
            caminante = new GameObject("Spider").AddComponent<T>();
        });
        Motor.CargarEscena("tablero");
        // Set between loading and the frame step, because Find needs the loaded tiles and the
        // walker's first frame needs its target.
        EnviarCuadriculaEnemigos.Cuadricula = GameObject.Find("0201");
        Motor.Esperar(Motor.Paso);
        return caminante;
    }

    static int[,] Matriz(object caminante)
    {
        // Reads the walker's private cost matrix; if the field is missing, GetValue is called on
        // null and throws.
        return (int[,]) caminante.GetType().GetField("Matriz", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caminante);
    }

    [Fact]
    public void BrushfireFloodsEveryFreeTileAndItsStepsGoRoundTheWall()
    {
        PathfinderEnemyBrushfire spider = Tablero<PathfinderEnemyBrushfire>();
        int[,] m = Matriz(spider);
        Assert.Equal(0, m[2, 1]);
        Assert.Equal(1, m[3, 1]);
        Assert.Equal(-1, m[5, 0]);
        Assert.Equal(-1, m[0, 4]);
        for (int x = 0; x < 16; x++)
            for (int y = 0; y < 4; y++)
                Assert.True(m[x, y] == -1 || m[x, y] >= 0 && m[x, y] < 99);

        Nodo p = new Nodo(8, 1), objetivo = new Nodo(2, 1);
        bool porElHueco = false;
        // Every cell just left is overwritten with -2 in the matrix handed to PathFinder; the
        // 256-step cap stops a walk that cycles.
        for (int pasos = 0; !(p.x == 2 && p.y == 1); pasos++)
        {
            Assert.True(pasos < 256, "the walk never reached the target");
            Nodo siguiente = spider.PathFinder(p, objetivo, m);
            Assert.Equal(1, Math.Abs(siguiente.x - p.x) + Math.Abs(siguiente.y - p.y));
            Assert.NotEqual(-1, m[siguiente.x, siguiente.y]);
            // With column 5 blocked in rows 0 to 2 and every row above 3 blocked, a walk from x =
            // 8 to x = 2 must cross at (5,3).
            porElHueco |= siguiente.x == 5 && siguiente.y == 3;
            m[p.x, p.y] = -2;
            p = siguiente;
        }
        Assert.True(porElHueco);
    }

    [Fact]
    public void CircunferenciasCostsAreRingDistancesAndItsStepSkipsObstacles()
    {
        PathfinderEnemyCircunferencias spider = Tablero<PathfinderEnemyCircunferencias>();
        int[,] m = Matriz(spider);
        Assert.Equal(0, m[2, 1]);
        // The costs match the larger axis gap from the target (2,1): (6,3) gives max(4,2) = 4, and
        // (15,0) gives max(13,1) = 13.
        Assert.Equal(4, m[6, 3]);
        Assert.Equal(13, m[15, 0]);
        Assert.Equal(-1, m[5, 1]);

        // From (6,1), the left neighbour (5,1) is an obstacle, so the step moves to (6,2) instead.
        Nodo siguiente = spider.PathFinder(new Nodo(6, 1), new Nodo(2, 1), m);
        Assert.Equal(new[] { 6, 2 }, new[] { siguiente.x, siguiente.y });
        Nodo alLado = spider.PathFinder(new Nodo(3, 1), new Nodo(2, 1), m);
        Assert.Equal(new[] { 2, 1 }, new[] { alLado.x, alLado.y });
    }

    static GestionPartida Gestion()
    {
        GestionPartida partida = null;
        Motor.RegistrarEscena("partida", () =>
        {
            GameObject g = new GameObject("GestionPartida");
            // The object is inactive when the component is added, and the tests call Start and the
            // controllers themselves.
            g.SetActive(false);
            partida = g.AddComponent<GestionPartida>();
        });
        Motor.CargarEscena("partida");
        return partida;
    }

    [Fact]
    public void ExtraLivesComeAboveEachTwentyThousandOncePerFrame()
    {
        GestionPartida partida = Gestion();
        VariablesGlobales.NumeroVidasActuales = 3;
        VariablesGlobales.NumeroVidaExtra = 0;
        // Exactly 20000 gives no life; the score must pass the threshold.
        VariablesGlobales.SCORE = 20000;
        partida.ControladorVidasExtra();
        Assert.Equal(3, VariablesGlobales.NumeroVidasActuales);

        VariablesGlobales.SCORE = 20001;
        partida.ControladorVidasExtra();
        // The second call at the same score adds nothing.
        partida.ControladorVidasExtra();
        Assert.Equal(4, VariablesGlobales.NumeroVidasActuales);

        // 61000 passes three multiples of 20000, but each call grants one, so lives go 4 to 5 to 6
        // while NumeroVidaExtra reaches 3.
        VariablesGlobales.SCORE = 61000;
        partida.ControladorVidasExtra();
        Assert.Equal(5, VariablesGlobales.NumeroVidasActuales);
        partida.ControladorVidasExtra();
        partida.ControladorVidasExtra();
        Assert.Equal(6, VariablesGlobales.NumeroVidasActuales);
        Assert.Equal(3, VariablesGlobales.NumeroVidaExtra);
    }

    [Fact]
    public void UnlocksAreSavedPerModeAndOnlyRaised()
    {
        GestionPartida partida = Gestion();
        PlayerPrefs.SetInt("LevelsDesbloqueados", 5);
        PlayerPrefs.SetInt("LevelsEliteDesbloqueados", 2);

        VariablesGlobales.LevelEliteCargado = false;
        VariablesGlobales.NumeroNivelActual = 4;
        // Level 4 is below the stored 5, so the value is not lowered.
        partida.ControladorNivelesDesbloqueados();
        Assert.Equal(5, PlayerPrefs.GetInt("LevelsDesbloqueados"));
        VariablesGlobales.NumeroNivelActual = 7;
        partida.ControladorNivelesDesbloqueados();
        Assert.Equal(7, PlayerPrefs.GetInt("LevelsDesbloqueados"));
        Assert.Equal(2, PlayerPrefs.GetInt("LevelsEliteDesbloqueados"));

        // In elite mode only the elite key moves.
        VariablesGlobales.LevelEliteCargado = true;
        VariablesGlobales.NumeroNivelActual = 3;
        partida.ControladorNivelesDesbloqueados();
        Assert.Equal(3, PlayerPrefs.GetInt("LevelsEliteDesbloqueados"));
        Assert.Equal(7, PlayerPrefs.GetInt("LevelsDesbloqueados"));
    }

    [Fact]
    public void ClearingLevelEightyUnlocksEliteKeepsTheRecordAndLoadsScores()
    {
        GestionPartida partida = Gestion();
        Motor.RegistrarEscena("Scores", () => { });
        PlayerPrefs.SetInt("HIGHSCORE", 100);
        PlayerPrefs.SetInt("LevelsEliteDesbloqueados", 0);
        VariablesGlobales.NumeroNivelActual = 80;
        VariablesGlobales.SCORE = 900;
        CrearBolas.NumeroDeBolas = 0;
        partida.CambiarDeNivel("Scores");
        // The scene only changes after a frame step.
        Motor.Esperar(Motor.Paso);
        Assert.Equal("Scores", Motor.EscenaActual);
        Assert.Equal(900, PlayerPrefs.GetInt("HIGHSCORE"));
        Assert.Equal(80, PlayerPrefs.GetInt("LEVELSCORE"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelsEliteDesbloqueados"));
        Assert.Equal(80, VariablesGlobales.NumeroNivelActual);

        // A second clear with a lower score leaves HIGHSCORE at 900, while level 80 sets the elite
        // unlock to 1 again.
        partida = Gestion();
        PlayerPrefs.SetInt("LevelsEliteDesbloqueados", 0);
        VariablesGlobales.SCORE = 50;
        partida.CambiarDeNivel("Scores");
        Assert.Equal(900, PlayerPrefs.GetInt("HIGHSCORE"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelsEliteDesbloqueados"));
    }

    [Fact]
    public void LevelsThatOpenABlockOfTenStartWithAtLeastThreeLives()
    {
        // Each tuple is level, lives before and lives after: 11 and 71 lift 1 or 2 lives to 3, 21
        // keeps 5, and 12 keeps 1.
        foreach (var (nivel, antes, despues) in new[] { (11, 1, 3), (71, 2, 3), (21, 5, 5), (12, 1, 1) })
        {
            GestionPartida partida = Gestion();
            new GameObject("PIK-MAN") { tag = "Player" };
            VariablesGlobales.NumeroNivelActual = nivel;
            VariablesGlobales.NumeroVidasActuales = antes;
            partida.Start();
            Assert.Equal(despues, VariablesGlobales.NumeroVidasActuales);
        }
    }
}
