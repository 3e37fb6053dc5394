/*
 * Registers prefab factories with Motor for the ball, obstacle cubes, bombs, grenade, explosion,
 * body parts, four spiders and the player, then registers scenes "Escena" and "Escena-2" to
 * "Escena-80". Each scene builds the same board whatever its number: the grid of cells, a top-down
 * camera, the player start, the game manager and the spawner objects. Registrar has to run before
 * any level scene is built, because CrearNivel and CrearPlayer read the static prefab fields it
 * fills. Registrar also sets two global physics settings, gravity and the spider layer rule, once
 * for every scene.
 */
using UnityEngine;

/// <summary>
/// One placeholder board for every level: a 16x16 grid of 4-unit cells named XXYY, whose ring
/// from 0404 to 1111 is floor (PuntoMatriz) and every other cell an obstacle marker. The camera
/// looks straight down, so the centre of cell (x, y) shows at pixel (30x + 15, 30y + 285), above
/// the on-screen controls.
/// </summary>
public static class EscenaNivel
{
    /// <summary>
    /// Side of one grid cell in world units; Celda multiplies cell indices by it, so cell (9, 4) is
    /// centred at x 36, z 16.
    /// </summary>
    public const float Lado = 4;

    // The player's body sits 8 units below its pivot, so that bombs dropped 8 below the pivot land
    // on the floor where it stands, and balls 2 above their marker touch it.
    const float AlturaPivote = 9.5f;

    // Spiders walk slower than the player (4 units a second) and re-plan every few seconds.
    const float VelocidadSpider = 3, RetardoBusqueda = 5;
    /// <summary>
    /// Layer given to every spider in CrearSpider; Registrar makes solid colliders on this layer
    /// ignore each other.
    /// </summary>
    const int CapaSpiders = 8;

    /// <summary>
    /// Prefab handles filled by Registrar and handed to scripts by CrearNivel, CrearPlayer and
    /// CrearSpider; they stay null until Registrar has run.
    /// </summary>
    static GameObject bola, cuboAzul, cuboRojo, leyenda500, explosion, bomba, bombaShield, granada;
    static GameObject[] spiders;

    public static void Registrar()
    {
        // A 1-unit trigger tagged Bola that carries EstadoBola.
        bola = Motor.Prefab("Bola", () => Solido("Bola", "Bola", Vector3.one, true).AddComponent<EstadoBola>().gameObject);
        // Both cubes are solid, one cell in size and tagged CuboObstaculo, so they differ only in
        // name; CrearNivel gives both to CrearCubosObstaculos.
        cuboAzul = Motor.Prefab("Cubo_Azul", () => Solido("Cubo_Azul", "CuboObstaculo", Vector3.one * Lado, false));
        cuboRojo = Motor.Prefab("Cubo_Rojo", () => Solido("Cubo_Rojo", "CuboObstaculo", Vector3.one * Lado, false));
        leyenda500 = Motor.Prefab("GUIPuntuacion500", () =>
        {
            GameObject g = new GameObject("GUIPuntuacion500");
            g.AddComponent<GUIText>().text = "500";
            g.AddComponent<GUIPuntuacion>();
            return g;
        });
        // The project's gravity: with it a grenade thrown at the speed ManejadorArmas gives lands
        // about where the board was tapped.
        Physics.gravity = new Vector3(0, -25, 0);
        // The one explosion prefab, shared by the shield bomb, the grenade splash and both spider
        // death scripts.
        explosion = Motor.Prefab("Explosion", () => new GameObject("Explosion") { tag = "Explosion" }.AddComponent<AutoDestruir>().gameObject);
        bomba = Motor.Prefab("Bomba", () =>
        {
            // A solid cube with a Rigidbody, so it falls under gravity and stops on the floor slab
            // below it.
            GameObject g = Solido("Bomba", "Bomba", Vector3.one, false);
            g.AddComponent<Rigidbody>();
            return g;
        });
        bombaShield = Motor.Prefab("BombaShield", () =>
        {
            GameObject g = Solido("BombaShield", "Untagged", Vector3.one, true);
            g.AddComponent<ManejadorExplosionGrande>().Explosion = explosion;
            g.AddComponent<ManejadorRotacionExplosionGrande>().MaximoSize = 30;
            return g;
        });
        // Kept local, not in a field: only the grenade uses it. It is a 10x4x10 trigger that
        // AutoDestruir is given 0.5 for.
        GameObject splash = Motor.Prefab("Splash", () =>
        {
            GameObject g = Solido("Splash", "Untagged", new Vector3(10, 4, 10), true);
            g.AddComponent<ManejadorExplosionGrande>().Explosion = explosion;
            g.AddComponent<AutoDestruir>().nTime = 0.5f;
            return g;
        });
        granada = Motor.Prefab("Granada", () =>
        {
            GameObject g = Solido("Granada", "Untagged", Vector3.one * 0.5f, false);
            g.AddComponent<Rigidbody>();
            g.AddComponent<ManejadorGranada>().SplashObject = splash;
            return g;
        });
        // Made once and captured by all four spider factories, so every spider gets the same three
        // body-part prefabs.
        GameObject pierna = Parte("Pierna_Player"), brazo = Parte("Brazo_Player"), cuerpo = Parte("Cuerpo_Player");
        // As the project's layer settings would: spiders walk through each other.
        Physics.IgnoreLayerCollision(CapaSpiders, CapaSpiders);
        spiders = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // A fresh variable for each pass. The lambda captures numero, while the for variable i
            // is one variable shared by every pass, so a factory run after the loop would read 4
            // from i.
            int numero = i + 1;
            spiders[i] = Motor.Prefab("Spider_" + numero, () => CrearSpider(numero, pierna, brazo, cuerpo));
        }
        Motor.RegistrarRecurso("Audio", Motor.Prefab("Audio", CrearAudio));
        Motor.RegistrarRecurso("Controles_Movil", Motor.Prefab("Controles_Movil", CrearControles));
        Motor.RegistrarRecurso("Elementos_Generales_Escenario", Motor.Prefab("Elementos_Generales_Escenario", CrearElementos));
        Motor.RegistrarRecurso("GUIMenuPausa", Motor.Prefab("GUIMenuPausa", CrearMenuPausa));
        Motor.RegistrarRecurso("GUIPlayer", Motor.Prefab("GUIPlayer", CrearGUIPlayer));
        Motor.RegistrarRecurso("PIK-MAN", Motor.Prefab("PIK-MAN", CrearPlayer));
        // Level 1 is the only scene without a numeric suffix; the loop registers 2 to 80 as
        // "Escena-n", and nivel is copied each pass for the same capture reason as numero above.
        Motor.RegistrarEscena("Escena", () => CrearNivel(1));
        for (int n = 2; n <= 80; n++)
        {
            int nivel = n;
            Motor.RegistrarEscena("Escena-" + n, () => CrearNivel(nivel));
        }
    }

    /// <summary>A box collider object with a mesh, scaled to the size given.</summary>
    public static GameObject Solido(string nombre, string etiqueta, Vector3 tamano, bool disparador)
    {
        // The scale sets the collider's size, since a Collider here is a unit box scaled by the
        // object's scale.
        GameObject g = new GameObject(nombre) { tag = etiqueta };
        g.transform.localScale = tamano;
        g.AddComponent<Collider>().isTrigger = disparador;
        g.AddComponent<MeshRenderer>();
        return g;
    }

    /// <summary>
    /// Cell indices to a world point at the given height; for example, Celda(11, 11, 1.5f) gives
    /// (44, 1.5, 44).
    /// </summary>
    public static Vector3 Celda(int x, int y, float altura) { return new Vector3(x * Lado, altura, y * Lado); }

    static bool EnElAnillo(int x, int y)
    {
        // True only on the border of the square spanning 4 to 11 on both axes. (4, 7) is in, (7,
        // 7) is inside the square but off the ring, and (3, 4) is outside it. That gives 28 floor
        // cells.
        return x >= 4 && x <= 11 && y >= 4 && y <= 11 && (x == 4 || x == 11 || y == 4 || y == 11);
    }

    static void CrearNivel(int nivel)
    {
        for (int x = 0; x < 16; x++)
            for (int y = 0; y < 16; y++)
            {
                // Two-digit indices joined, so cell (9, 4) is named "0904".
                string nombre = x.ToString("00") + y.ToString("00");
                GameObject celda;
                if (EnElAnillo(x, y))
                    celda = Solido(nombre, "PuntoMatriz", new Vector3(Lado, 1, Lado), false);
                else
                {
                    // Obstacle cells get a renderer but no collider, so nothing physically stops a
                    // walker at them; only the tag marks them.
                    celda = new GameObject(nombre) { tag = "Obstaculo" };
                    celda.AddComponent<MeshRenderer>();
                }
                celda.transform.position = Celda(x, y, 0);
            }

        GameObject camara = new GameObject("Main Camera") { tag = "MainCamera" };
        // Euler(90, 0, 0) turns the camera's forward to world -y and its up to world +z, so screen
        // up follows increasing cell y.
        camara.AddComponent<Camera>().orthographicSize = 160f / 3;
        camara.transform.position = new Vector3(30, 100, 46f / 3);
        camara.transform.rotation = Quaternion.Euler(90, 0, 0);

        GameObject inicio = new GameObject("PuntoInicioPlayer");
        // Cell (9, 4) lies on the ring's bottom edge, and the player faces +x along that edge.
        inicio.transform.position = Celda(9, 4, AlturaPivote);
        inicio.transform.rotation = Quaternion.LookRotation(Vector3.right);
        GestionPartida partida = new GameObject("GestionPartida").AddComponent<GestionPartida>();
        partida.PuntoInicioPlayer = inicio;
        // Level 80 goes on to the Scores screen; any other level n goes to "Escena-(n+1)", so
        // level 5 leads to "Escena-6".
        partida.SiguienteNivel = nivel < 80 ? "Escena-" + (nivel + 1) : "Scores";

        new GameObject("Bolas").AddComponent<CrearBolas>().Bola = bola;

        GameObject cubos = new GameObject("CubosObstaculos");
        CrearCubosObstaculos crear = cubos.AddComponent<CrearCubosObstaculos>();
        crear.Cubo_Azul = cuboAzul;
        crear.Cubo_Rojo = cuboRojo;
        // Added disabled.
        cubos.AddComponent<CombineChildren>().enabled = false;

        GameObject nido = new GameObject("CrearSpiders");
        // The nest is at the ring's corner (11, 11). At height 1.5, a controller of the default
        // height 2 centred on the pivot has its bottom at 0.5, which is the top of a floor slab (y
        // 0 plus half of its height of 1).
        nido.transform.position = Celda(11, 11, 1.5f);
        CrearSpiders crearSpiders = nido.AddComponent<CrearSpiders>();
        crearSpiders.Spider_1 = spiders[0];
        crearSpiders.Spider_2 = spiders[1];
        crearSpiders.Spider_3 = spiders[2];
        crearSpiders.Spider_4 = spiders[3];

        GameObject puntuacion = new GameObject("Puntuacion500") { tag = "500" };
        puntuacion.AddComponent<ManejadorGUIPuntuacion500>().ObjetoGUIPlayer = leyenda500;
    }

    static GameObject CrearAudio()
    {
        GameObject g = new GameObject("Audio");
        g.AddComponent<ManejadorAudio>();
        g.AddComponent<AudioSource>().clip = Piezas.Sonido("Bola");
        return g;
    }

    static GameObject CrearControles()
    {
        GameObject g = new GameObject("Controles_Movil");
        Piezas.Textura("ControlTouch", g.transform).AddComponent<Joystick>();
        Piezas.Textura("BotonDisparoBombas", g.transform);
        Piezas.Textura("BotonDisparoBombasShield", g.transform);
        return g;
    }

    static GameObject CrearElementos()
    {
        GameObject g = new GameObject("Elementos_Generales_Escenario");
        foreach (string luz in new[] { "Luz_1", "Luz_2" })
        {
            GameObject l = new GameObject(luz);
            l.AddComponent<Light>();
            l.transform.parent = g.transform;
        }
        GameObject fps = new GameObject("MostrarFPS");
        fps.AddComponent<MostrarFPS>().MiSkin = Piezas.Piel();
        fps.transform.parent = g.transform;
        GameObject texto = new GameObject("TextoLoading");
        texto.AddComponent<GUIText>();
        texto.transform.parent = g.transform;
        GameObject carga = new GameObject("ManejadorGUILoading");
        carga.AddComponent<ManejadorGUILoading>().ObjetoTextoLoading = texto;
        carga.transform.parent = g.transform;
        return g;
    }

    static GameObject CrearMenuPausa()
    {
        GameObject g = new GameObject("GUIMenuPausa");
        g.AddComponent<ManejadorGUIMenuPausa>();
        foreach (string boton in new[] { "BotonPausa", "BotonResume", "BotonBack" })
            Piezas.Textura(boton, g.transform);
        return g;
    }

    static GameObject CrearGUIPlayer()
    {
        GameObject g = new GameObject("GUIPlayer");
        ManejadorGUIPlayer hud = g.AddComponent<ManejadorGUIPlayer>();
        hud.ImagenBomba = Piezas.Imagen("ImagenBomba");
        hud.ImagenVida = Piezas.Imagen("ImagenVida");
        hud.ImagenGranada = Piezas.Imagen("ImagenGranada");
        hud.ImagenShield = Piezas.Imagen("ImagenShield");
        hud.MiSkin = Piezas.Piel();
        return g;
    }

    static GameObject CrearPlayer()
    {
        GameObject g = new GameObject("PIK-MAN") { tag = "Player" };
        CharacterController cuerpo = g.AddComponent<CharacterController>();
        // With the default height 2, this centre of -8 spans 9 to 7 below the pivot. With the
        // pivot at AlturaPivote 9.5, the box bottom is at 0.5, on top of the floor slab.
        cuerpo.center = new Vector3(0, 1 - AlturaPivote + 0.5f, 0);
        cuerpo.radius = 1.5f;
        g.AddComponent<MoverPlayerJoystick>();
        Animar(g);
        g.AddComponent<EnviarCuadriculaEnemigos>();
        ManejadorArmas armas = g.AddComponent<ManejadorArmas>();
        GameObject punto = new GameObject("PuntoDisparoGranada");
        // g is still at the origin here, so this world position is also the offset from the pivot:
        // 6 below it, or world height 3.5 when the player stands on the floor.
        punto.transform.position = new Vector3(0, 3.5f - AlturaPivote, 0);
        punto.transform.parent = g.transform;
        armas.PuntoDisparoGranada = punto.transform;
        armas.PrefabBomba = bomba;
        armas.PrefabBombaShield = bombaShield;
        armas.PrefabGranada = granada;
        return g;
    }

    /// <summary>The walk and stand clips, and the script that switches between them.</summary>
    static void Animar(GameObject g)
    {
        Animation animacion = g.AddComponent<Animation>();
        animacion.AgregarClip("Caminar");
        animacion.AgregarClip("Parado");
        g.AddComponent<AIAnimation>();
    }

    static GameObject Parte(string nombre)
    {
        // Each part is tagged Parte and has a Rigidbody, so an instance falls under gravity.
        return Motor.Prefab(nombre, () => new GameObject(nombre) { tag = "Parte" }.AddComponent<Rigidbody>().gameObject);
    }

    /// <summary>
    /// A spider: a walker that stands on the floor, its own hazard trigger around it, and the
    /// script that kills it on a bomb. Spiders 1 and 3 plan by brushfire, 2 and 4 by rings.
    /// </summary>
    static GameObject CrearSpider(int numero, GameObject pierna, GameObject brazo, GameObject cuerpo)
    {
        // The 3x2x3 trigger is the spider's hazard area. The CharacterController added next is a
        // separate solid 2x2x2 box, and it is this box that the layer rule lets pass through other
        // spiders.
        GameObject g = Solido("Spider_" + numero, "Spider_" + numero, new Vector3(3, 2, 3), true);
        g.layer = CapaSpiders;
        g.AddComponent<CharacterController>().radius = 1;
        // Odd numbers (1 and 3) get the brushfire planner and even numbers (2 and 4) the ring
        // planner; both get the same speed, turn rate and re-plan delay.
        if (numero % 2 == 1)
        {
            PathfinderEnemyBrushfire p = g.AddComponent<PathfinderEnemyBrushfire>();
            p.speed = VelocidadSpider;
            p.rotationSpeed = 10;
            p.TiempoRetardoBusqueda = RetardoBusqueda;
        }
        else
        {
            PathfinderEnemyCircunferencias p = g.AddComponent<PathfinderEnemyCircunferencias>();
            p.speed = VelocidadSpider;
            p.rotationSpeed = 10;
            p.TiempoRetardoBusqueda = RetardoBusqueda;
        }
        Animar(g);
        g.AddComponent<ManejadorDeMuerteSpiders>().Explosion = explosion;
        // The spider, not the player, carries the player-death script, with the body-part prefabs
        // and the explosion.
        ManejadorDeMuertePlayer peligro = g.AddComponent<ManejadorDeMuertePlayer>();
        peligro.Explosion = explosion;
        peligro.Pierna_Player = pierna;
        peligro.Brazo_Player = brazo;
        peligro.Cuerpo_Player = cuerpo;
        return g;
    }
}
