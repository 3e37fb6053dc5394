/*
 * Starts the host from the splash and taps the start menu and its sub-screens at the button
 * centres on the 480x800 screen. The tests then check the scenes loaded, the ad and url calls, the
 * textures and labels in screen dumps, and the hardware keys. Toque is one full tap, AlMenu waits
 * past the 1.5 s splash, and Cuenta counts exact output lines.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Anfitrion;

/// <summary>The start and the menu screens, driven through the host.</summary>
public class MenuTests
{
    // Button centres on the 480x800 screen, as the scripts lay them out.
    const string Levels = "240 420", Elite = "240 360", Scores = "240 290", About = "240 230",
        MasJuegos = "240 165", Tienda = "60 740", Salir = "240 100";

    /// <summary>
    /// The wait after release gives the released button a frame to act before the next command.
    /// </summary>
    static string Toque(string punto) { return "touch " + punto + "\nwait 0.1\nrelease\nwait 0.1\n"; }

    const string AlMenu = "wait 1.6\n";

    /// <summary>
    /// Escape keeps the dots and plus signs of the literal from acting as regex symbols, and
    /// Multiline lets ^ and $ match at every line, so only whole equal lines count.
    /// </summary>
    static int Cuenta(string texto, string linea) { return Regex.Matches(texto, "^" + Regex.Escape(linea) + "$", RegexOptions.Multiline).Count; }

    [Fact]
    public void SplashLoadsTheMenuAfterOneAndAHalfSecondsAndStartsTheAds()
    {
        // The dump at 1.4 s still shows the splash, and the menu scene loads only after it. The
        // later Scores tap must find BotonesHard exactly once.
        string salida = Correr("wait 1.4\nscreen\nwait 0.2\n" + Toque(Scores) + "find BotonesHard\n");
        Assert.Contains("screen: PantallaPresentacion", salida);
        Assert.True(salida.IndexOf("screen: PantallaPresentacion") < salida.IndexOf("scene: PantallaMenuInicio"));
        Assert.Contains("ad: AppBrain.Init", salida);
        Assert.Contains("ad: requestInterstital YOUR_ADMOB_INTERSTITIAL_UNIT_ID", salida);
        Assert.Contains("ad: createBanner YOUR_ADMOB_BANNER_UNIT_ID smartBanner BottomCenter", salida);
        Assert.Contains("scene: Scores", salida);
        Assert.Single(Regex.Matches(salida, "^found BotonesHard", RegexOptions.Multiline));
    }

    [Fact]
    public void StartMenuLaysOutItsButtonsDimsATouchedOneAndActsOnRelease()
    {
        // While held, the touched Levels button is drawn at alpha 0.3 and the others at 1. Buttons
        // are centred: (480 − 282.35) / 2 ≈ 98.82, and the touch y of 420 falls inside 400 to 453.
        // On release the Boton sound plays before MenuLevels loads, and the LOADING label is drawn
        // after it.
        string salida = Correr(AlMenu + "touch " + Levels + "\nwait 0.1\nscreen\nrelease\nwait 0.04\nscreen\n");
        string[] lineas = salida.Split('\n');
        Assert.Contains("texture BotonLevels 98.82,400,282.35,53 alpha 0.3", lineas);
        Assert.Contains("texture BotonLevelsElite 98.82,336,282.35,53 alpha 1", lineas);
        Assert.Contains("texture BotonSalir 98.82,80,282.35,53 alpha 1", lineas);
        Assert.Contains("texture BotonMasJuegosWELRORIA 0,680,120,120 alpha 1", lineas);
        Assert.Contains("texture Cabecera 120,480,240,240 alpha 1", lineas);
        Assert.Contains("texture Fondo 48,0,384,652.8 alpha 1", lineas);
        Assert.Contains("ad: hideBanner false", salida.Substring(salida.IndexOf("scene: PantallaMenuInicio")));
        int carga = salida.IndexOf("scene: MenuLevels");
        Assert.True(salida.IndexOf("sound: Boton") < carga);
        Assert.Contains("label 24,24,480,80 LOADING...", salida.Substring(carga));
    }

    [Fact]
    public void StartMenuButtonsEachGoWhereTheySay()
    {
        // Escape returns from Elite and About. More games shows one AppBrain interstitial, and the
        // store button opens one url while the start menu stays up. Exit makes "quit" the last
        // output line.
        string salida = Correr(AlMenu + Toque(Elite) + "key Escape\nwait 0.1\n" + Toque(About) + "key Escape\nwait 0.1\n"
                               + Toque(MasJuegos) + Toque(Tienda) + "screen\n" + Toque(Salir) + "wait 1\nscreen\n");
        Assert.Contains("scene: MenuLevelsElite", salida);
        Assert.Contains("scene: About", salida);
        Assert.Equal(1, Cuenta(salida, "ad: AppBrain.ShowInterstitial"));
        Assert.Equal(1, Cuenta(salida, "url: https://play.google.com/store/apps/developer?id=Sample+Studio"));
        Assert.Contains("screen: PantallaMenuInicio", salida);
        Assert.EndsWith("quit\n", salida);
    }

    [Fact]
    public void LevelMenuShowsOnlyUnlockedGroupsAsButtons()
    {
        // With no saved prefs only group 1-10 is a button, and the second slot is locked. Touching
        // it at 372 711 keeps the MenuLevels screen.
        string nuevo = Correr(AlMenu + Toque(Levels) + Toque("372 711") + "screen\n");
        Assert.Contains("texture BotonLevel_1_10 67.69,651.2,120,120 alpha 1", nuevo);
        Assert.Contains("texture BotonLevel_Bloqueado_1 312,651.2,120,120 alpha 1", nuevo);
        Assert.DoesNotContain("texture BotonLevel_11_20", nuevo);
        Assert.Contains("screen: MenuLevels", nuevo);

        // With 35 levels unlocked, groups up to 31-40 show and the fourth group after them is
        // locked. The touch 372 567 lies inside 31-40's rectangle (x 312 to 432, y 507.2 to 627.2)
        // and starts level 31 with three lives.
        string avanzado = Correr(AlMenu + Toque(Levels) + "screen\n" + Toque("372 567") + "screen\n", "LevelsDesbloqueados=35\n");
        Assert.Contains("texture BotonLevel_31_40 312,507.2,120,120 alpha 1", avanzado);
        Assert.Contains("texture BotonLevel_Bloqueado_4 67.69,363.2,120,120 alpha 1", avanzado);
        Assert.DoesNotContain("texture BotonLevel_41_50", avanzado);
        string nivel = avanzado.Substring(avanzado.IndexOf("scene: Escena-31"));
        Assert.Contains("label 9.6,32,240,48 LEVEL: 31", nivel);
        Assert.Contains("label 220.8,24,48,48 X 3", nivel);
    }

    [Fact]
    public void EliteMenuReadsTheEliteUnlocksAndGoesBack()
    {
        // The elite menu follows LevelsEliteDesbloqueados=12, not the normal count of 80, and
        // shows groups only to 11-20. The touch at 240 100 goes back to the start menu.
        string salida = Correr(AlMenu + Toque(Elite) + "screen\n" + Toque("240 100"),
            "LevelsDesbloqueados=80\nLevelsEliteDesbloqueados=12\n");
        Assert.Contains("texture BotonLevel_11_20 312,651.2,120,120 alpha 1", salida);
        Assert.Contains("texture BotonLevel_Bloqueado_2 67.69,507.2,120,120 alpha 1", salida);
        Assert.True(salida.LastIndexOf("scene: PantallaMenuInicio") > salida.IndexOf("scene: MenuLevelsElite"));
    }

    [Fact]
    public void ScoresShowsTheSavedRecordAndGoesBack()
    {
        // The dump prints the label's newlines as a backslash and n, hence the doubled backslashes
        // in this literal.
        string salida = Correr(AlMenu + Toque(Scores) + "screen\n" + Toque("240 170"), "HIGHSCORE=1230\nLEVELSCORE=7\n");
        Assert.Contains("label 96,480,480,96 HIGH SCORE: 1230  |  LEVEL: 7\\n\\nComing soon will add new levels and features", salida);
        Assert.True(salida.LastIndexOf("scene: PantallaMenuInicio") > salida.IndexOf("scene: Scores"));
    }

    [Fact]
    public void AboutShowsItsTextAndGoesBack()
    {
        string salida = Correr(AlMenu + Toque(About) + "screen\n" + Toque("240 170"));
        Assert.Contains("label 96,480,480,96 - About this Version\\n-Music created by", salida);
        Assert.True(salida.LastIndexOf("scene: PantallaMenuInicio") > salida.IndexOf("scene: About"));
    }

    [Fact]
    public void HardwareKeysGoBackToTheStartMenuFromAnyScreen()
    {
        // Menu, Home and Escape each return once, and with the load after the splash that makes
        // four loads of the start menu.
        string salida = Correr(AlMenu + Toque(Scores) + "key Menu\nwait 0.1\n" + Toque(About) + "key Home\nwait 0.1\n"
                               + Toque(Levels) + "key Escape\nwait 0.1\n");
        Assert.Equal(4, Cuenta(salida, "scene: PantallaMenuInicio"));
    }
}
