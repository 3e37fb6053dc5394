using UnityEngine;

/// <summary>
/// Builds what the scene files held: each object named as the scripts look it up and each public
/// field set as the inspector would. Art and sound are blank placeholders.
/// </summary>
public static class Piezas
{
    public static Texture2D Imagen(string nombre) { return new Texture2D { name = nombre }; }

    public static AudioClip Sonido(string nombre) { return new AudioClip { name = nombre }; }

    public static GUISkin Piel() { return new GUISkin { name = "MiSkin" }; }

    /// <summary>A GUITexture object, optionally under a parent.</summary>
    public static GameObject Textura(string nombre, Transform padre = null)
    {
        GameObject g = new GameObject(nombre);
        g.AddComponent<GUITexture>().texture = Imagen(nombre);
        if (padre != null)
            g.transform.parent = padre;
        return g;
    }

    /// <summary>A GUITexture that the scene itself lays out, as a scene file would.</summary>
    public static GameObject Textura(string nombre, Rect rect, float z)
    {
        GameObject g = Textura(nombre);
        g.transform.position = new Vector3(0, 0, z);
        g.transform.localScale = Vector3.zero;
        g.GetComponent<GUITexture>().pixelInset = rect;
        return g;
    }

    /// <summary>Sets the script's public field named as the object, as the inspector would.</summary>
    public static void Asignar(MonoBehaviour script, GameObject objeto)
    {
        script.GetType().GetField(objeto.name).SetValue(script, objeto);
    }

    /// <summary>A menu controller object with the GUILoading and AudioSource that it uses.</summary>
    public static T Menu<T>(string nombre) where T : MonoBehaviour
    {
        GameObject g = new GameObject(nombre);
        T manejador = g.AddComponent<T>();
        g.AddComponent<GUILoading>().MiSkin = Piel();
        g.AddComponent<AudioSource>().clip = Sonido("Boton");
        return manejador;
    }
}

public static class EscenasMenu
{
    public const string Presentacion = "PantallaPresentacion";

    public static void Registrar()
    {
        Motor.RegistrarEscena(Presentacion, CrearPresentacion);
        Motor.RegistrarEscena("PantallaMenuInicio", CrearMenuInicio);
        Motor.RegistrarEscena("MenuLevels", () => CrearMenuLevels(false));
        Motor.RegistrarEscena("MenuLevelsElite", () => CrearMenuLevels(true));
        Motor.RegistrarEscena("Scores", CrearScores);
        Motor.RegistrarEscena("About", CrearAbout);
        Motor.RegistrarEscena("EscenaIntermediaPublicidad",
            () => new GameObject("PublicidadEscenaIntermedia").AddComponent<PublicidadEscenaIntermedia>());
    }

    static void CrearPresentacion()
    {
        new GameObject("ManejadorPantallaPresentacion").AddComponent<ManejadorPantallaPresentacion>();
        new GameObject("IniciarPublicidad").AddComponent<IniciarPublicidad>();
        GameObject botones = new GameObject("BotonesHard") { tag = "BotonesHard" };
        botones.AddComponent<ManejadorBotonesHard>();
    }

    static void CrearMenuInicio()
    {
        ManejadorPantallaMenuInicio m = Piezas.Menu<ManejadorPantallaMenuInicio>("ManejadorPantallaMenuInicio");
        foreach (string boton in new[] { "BotonLevels", "BotonLevelsElite", "BotonScores", "BotonAbout",
                     "BotonMasJuegos", "BotonMasJuegosWELRORIA", "BotonSalir", "Cabecera", "Fondo" })
            Piezas.Asignar(m, Piezas.Textura(boton));
    }

    static void CrearMenuLevels(bool elite)
    {
        MonoBehaviour m = elite ? (MonoBehaviour) Piezas.Menu<ManejadorMenuLevelsElite>("ManejadorMenuLevelsElite")
                                : Piezas.Menu<ManejadorMenuLevels>("ManejadorMenuLevels");
        foreach (string grupo in new[] { "1_10", "11_20", "21_30", "31_40", "41_50", "51_60", "61_70", "71_80" })
            Piezas.Asignar(m, Piezas.Textura("BotonLevel_" + grupo));
        for (int i = 1; i < 8; i++)
            Piezas.Asignar(m, Piezas.Textura("BotonLevel_Bloqueado_" + i));
        Piezas.Asignar(m, Piezas.Textura("Fondo"));
        if (!elite)
            return;
        ManejadorMenuLevelsElite e = (ManejadorMenuLevelsElite) m;
        e.MiSkin = Piezas.Piel();
        // The script lays out neither of these: the scene puts Back under the grid and the first
        // locked image behind the 1-10 button.
        float lado = Screen.width / 4, margen = Screen.width * 0.06f;
        e.BotonLevel_Bloqueado_0 = Piezas.Textura("BotonLevel_Bloqueado_0",
            new Rect(Screen.width / 3 - lado / 1.3f, Screen.height - lado - margen, lado, lado), 0);
        e.BotonBack = Piezas.Textura("BotonBack",
            new Rect(Screen.width / 2 - Screen.width / 3.4f, Screen.height * 0.1f, Screen.width / 1.7f, Screen.width / 9), 1);
    }

    static void CrearScores()
    {
        Pantalla(Piezas.Menu<HighScore>("HighScore")).MiSkin = Piezas.Piel();
    }

    static void CrearAbout()
    {
        Pantalla(Piezas.Menu<ManejadorPantallaAbout>("ManejadorPantallaAbout")).MiSkin = Piezas.Piel();
    }

    /// <summary>The Back button, header and background of a screen with a text.</summary>
    static T Pantalla<T>(T script) where T : MonoBehaviour
    {
        foreach (string nombre in new[] { "BotonBack", "Cabecera", "Fondo" })
            Piezas.Asignar(script, Piezas.Textura(nombre));
        return script;
    }
}
