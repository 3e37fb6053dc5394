/*
 * Drives the host into level 1 (normal or elite) with scripted touches and waits, then checks
 * spiders, bombs, the shield, grenades, the player's death and the game over through the printed
 * "found" lines and screen dumps. Each run is a separate process that starts from the splash, so
 * every time below counts from the end of the Nivel1 or Nivel1Elite prefix. Encontrados keeps the
 * "found" lines whose name starts with a prefix, and Pantalla cuts out one screen dump.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Anfitrion;
using static NivelTests;

/// <summary>Spiders, weapons, deaths, lives and game over on the level scene.</summary>
public class LuchaTests
{
    /// <summary>
    /// Touch points of the bomb and shield buttons, each held 0.1 s and then released.
    /// </summary>
    const string Bomba = "touch 416 74\nwait 0.1\nrelease\n", Escudo = "touch 304 74\nwait 0.1\nrelease\n";

    /// <summary>
    /// Splitting on the screen marker puts the text before the first dump at index 0, so index 1 is
    /// the first requested dump up to the next one; for "x\nscreen: A\nscreen: B" index 1 is "A\n".
    /// </summary>
    static string Pantalla(string salida, int indice) { return salida.Split("screen: ")[indice]; }

    [Fact]
    public void SpidersAppearOneASecondFromOneAndAHalfAndComeDownTheRing()
    {
        // The first find at 1.4 s sees nothing, and Spider_1, 2 and 3 turn up at 1.6, 2.6 and 3.6
        // s near their spawn point. Spider_4 is still absent at 4.8 s, and Spider_2 has walked
        // down to z 20 to 39 by 8.8 s, which makes four sightings in all.
        string normal = Correr(Nivel1 + "wait 1.4\nfind Spider_1\nwait 0.2\nfind Spider_1\nwait 1\nfind Spider_2\nwait 1\nfind Spider_3\n"
                               + "wait 1.2\nfind Spider_4\nwait 4\nfind Spider_2\n");
        string[] vistas = normal.Split('\n').Where(l => l.StartsWith("found Spider")).ToArray();
        Assert.Equal(4, vistas.Length);
        for (int i = 0; i < 3; i++)
            Assert.Matches(@"^found Spider_" + (i + 1) + @"\(Clone\) \(4[34].\d+, 1.5, 44(.\d+)?\)$", vistas[i]);
        Assert.Matches(@"^found Spider_2\(Clone\) \(44, 1.5, [23]\d.\d+\)$", vistas[3]);

        // In elite, Spider_4 is missing at 4.4 s and present at 4.6 s, so it appears only there.
        string elite = Correr(Nivel1Elite + "wait 4.4\nfind Spider_4\nwait 0.2\nfind Spider_4\n");
        Assert.Single(Encontrados(elite, "Spider_4"));
    }

    [Fact]
    public void ABombKillsTheSpiderThatWalksIntoItForFiveHundredAndItComesBack()
    {
        // The bomb is dropped at the player's spot after 9 s, and the left joystick moves the
        // player off it. After 2.6 s an explosion exists, the score has risen by 500 and a "500"
        // text shows, which is gone 0.6 s later. Spider_2 is missing just after the blast and back
        // near its spawn 3.5 s later.
        string salida = Correr(Nivel1 + "wait 9\n" + Bomba + "touch 25 120\nwait 0.1\nrelease\nwait 0.2\nfind Bomba\nscreen\n"
                               + "wait 2.6\nfind Explosion\nscreen\nwait 0.6\nscreen\nfind Spider_2\nwait 3.5\nfind Spider_2\n");
        Assert.Equal(new[] { "found Bomba(Clone) (44.5, 1, 16)" }, Encontrados(salida, "Bomba"));
        Assert.Contains("label 432,24,48,48 X 4", Pantalla(salida, 1));
        Assert.Single(Encontrados(salida, "Explosion"));
        Assert.Matches("SCORE: 5[0-9]0", Pantalla(salida, 2));
        Assert.Contains("text 500", Pantalla(salida, 2));
        Assert.DoesNotContain("text 500", Pantalla(salida, 3));
        Assert.Matches(@"^found Spider_2\(Clone\) \(4[34].\d+, 1.5, 4[34].\d+\)$", Assert.Single(Encontrados(salida, "Spider_2")));

        // Six presses 0.2 s apart leave only five bombs and a counter of 0.
        string cinco = Correr(Nivel1 + string.Concat(Enumerable.Repeat(Bomba + "wait 0.2\n", 6)) + "screen\nfind Bomba\n");
        Assert.Equal(5, Encontrados(cinco, "Bomba").Length);
        Assert.Contains("label 432,24,48,48 X 0", cinco);
    }

    [Fact]
    public void TheShieldBombIsEliteOnlyOnceALevelAndKillsEverySpiderItReaches()
    {
        // The shield button is drawn only in elite.
        Assert.DoesNotContain("texture BotonDisparoBombasShield", Correr(Nivel1 + "screen\n"));
        // After the shield, the score is 1030, the counter is 0 and no spider is found. A second
        // press leaves the score at 1030, so it fires once a level.
        string salida = Correr(Nivel1Elite + "screen\nwait 9.5\n" + Escudo + "wait 1.5\nscreen\nfind Spider_2\nfind Spider_4\n"
                               + Escudo + "wait 0.1\nscreen\n");
        Assert.Contains("texture BotonDisparoBombasShield 256,26,96,96 alpha 1", Pantalla(salida, 1));
        Assert.Contains("SCORE: 1030", Pantalla(salida, 2));
        Assert.Contains("label 288,24,48,48 X 0", Pantalla(salida, 2));
        Assert.Empty(Encontrados(salida, "Spider_"));
        Assert.Contains("SCORE: 1030", Pantalla(salida, 3));
    }

    [Fact]
    public void AGrenadeThrownAtASpiderSplashesAndKillsItOnlyInElite()
    {
        const string Tiro = "touch 345 465\nwait 0.1\nrelease\n";
        // The 0.03 s tap after the first throw spends nothing, since the counter shows 4. The five
        // later throws empty it to 0.
        string salida = Correr(Nivel1Elite + "wait 9.5\n" + Tiro + "touch 345 465\nwait 0.03\nrelease\nwait 1.2\nscreen\nfind Spider_2\n"
                               + string.Concat(Enumerable.Repeat("wait 0.2\n" + Tiro, 5)) + "wait 0.1\nscreen\n");
        Assert.Contains("label 360,24,48,48 X 4", Pantalla(salida, 1));
        Assert.Contains("SCORE: 530", Pantalla(salida, 1));
        Assert.Empty(Encontrados(salida, "Spider_2"));
        Assert.Contains("label 360,24,48,48 X 0", Pantalla(salida, 2));

        // Aimed at 345 500 with Spider_4 on the board, one of the two finds reports it, and one
        // grenade is spent.
        string cuarta = Correr(Nivel1Elite + "wait 9.5\nfind Spider_4\ntouch 345 500\nwait 0.1\nrelease\nwait 1.5\nscreen\nfind Spider_4\n");
        Assert.Single(Encontrados(cuarta, "Spider_4"));
        Assert.Contains("label 360,24,48,48 X 4", cuarta);

        // In a normal level the same throw leaves the score at 30 and Spider_2 alive.
        string normal = Correr(Nivel1 + "wait 9.5\n" + Tiro + "wait 1.2\nscreen\nfind Spider_2\n");
        Assert.Contains("SCORE: 30", normal);
        Assert.Single(Encontrados(normal, "Spider_2"));
    }

    [Fact]
    public void ASpiderKillsThePlayerWhoComesBackAtTheStartWithOneLifeLess()
    {
        // At 11.6 s the player is gone, with one explosion and five body parts, and the lives
        // label reads 2. One second later it is back at its start point. The three spider finds
        // report only two spiders, and the final touch must raise no error.
        string salida = Correr(Nivel1 + "wait 11.6\nfind Player\nfind Explosion\nfind Parte\nscreen\nwait 1\nfind Player\nfind Spider_\n"
                               + "wait 1.2\nfind Parte\nwait 2.2\nfind Spider_1\nwait 1\nfind Spider_2\ntouch 240 600\nwait 0.1\nrelease\n");
        Assert.Equal(new[] { "found PIK-MAN(Clone) (37.47, 9.5, 16)" }, Encontrados(salida, "PIK-MAN"));
        Assert.Single(Encontrados(salida, "Explosion"));
        Assert.Equal(5, salida.Split('\n').Count(l => Regex.IsMatch(l, "^found (Cuerpo|Pierna|Brazo)_Player")));
        Assert.Contains("label 220.8,24,48,48 X 2", Pantalla(salida, 1));
        Assert.Equal(2, salida.Split('\n').Count(l => l.StartsWith("found Spider_")));
        Assert.DoesNotContain("error:", salida);
    }

    [Fact]
    public void LeftAloneTheGameEndsSavesTheRecordAndScoresShowsIt()
    {
        // With 60 s idle the game ends and plays the ad scene before the menu. This run's 30
        // points beat the saved 20, so the record is rewritten, and the Scores touch then shows
        // it.
        string prefs = "HIGHSCORE=20\n";
        string salida = Correr(Nivel1 + "wait 60\ntouch 240 290\nwait 0.1\nrelease\nwait 0.1\nscreen\n", ref prefs);
        Assert.Contains("scene: EscenaIntermediaPublicidad\nad: displayInterstital\nscene: PantallaMenuInicio", salida);
        Assert.Contains("HIGHSCORE=30", prefs);
        Assert.Contains("LEVELSCORE=1", prefs);
        Assert.Contains("HIGH SCORE: 30  |  LEVEL: 1", salida);
    }
}
