using UnityEngine;
using System.Collections;

/// <summary>
/// Per-level controller. Its static flags and counters are shared with other scripts, which set
/// Spider_Muerta and EliminarVida; Update consumes each of them once and clears it.
/// </summary>
public class GestionPartida : MonoBehaviour 
{ 
	//Variable para indicar que SiguienteNivel ha de cargar
	public string SiguienteNivel;

	//Variable que contiene nuestro elemento GUIPlayer500
	private GameObject guiPlayer500;

	//Indicador de que hemos matado una Spider
	public static bool Spider_Muerta;

	/// <summary>
	/// Set to true when VolverAPosicionesInicioEscena destroys the matching spider on a respawn.
	/// Nothing in this class clears them again.
	/// </summary>
	public static bool Numero_Spider_1_Muerta;
	public static bool Numero_Spider_2_Muerta;
	public static bool Numero_Spider_3_Muerta;
	public static bool Numero_Spider_4_Muerta;

	//Indicador de nuestro GameOver
	public static bool GameOver;

	//Ínidicador que indica el número de bombas que nos quedan
	public static int NumeroBombas;

	//Ínidicador que indica el número de BombasShield que nos quedan
	public static int NumeroBombasShield;

	
	//Ínidicador que indica el número de granadas que nos quedan
	public static int NumeroGranadas;

	//Indica que estamos en el comienzo de la escena
	public static bool PosicionesInicioEscena;
	
	//Me indica que tiene que desaparecer una vida 
	public static bool EliminarVida;

	//Nuestro prefab de PIK-MAN
	private GameObject Player;

	//Punto de inicio del player
	public GameObject PuntoInicioPlayer;

	//Variable que se encarga de controlar si existe algún jugador en escena
	private GameObject ComprobarSiExistePlayer;

	//Método que se encarga de realizar la inicialización de parámetros al crearse
	public void Awake()
	{
		//Ocultar el banner
		Publicidad.OcultarBannerPublicidad();

		//Construcción del manejador de audio
		Instantiate(Resources.Load("Audio"));

		//Construcción de los controles de movimiento del móvil
		Instantiate(Resources.Load("Controles_Movil"));

		//Instanciando elementos Generales del Nivel
		Instantiate(Resources.Load("Elementos_Generales_Escenario"));
		
		//Instanciando Menú de Pausa
		Instantiate(Resources.Load("GUIMenuPausa"));
		
		//Instanciando Controlador GUIPlayer
		Instantiate(Resources.Load("GUIPlayer"));
		
		//Creación de nuestra instancia del personaje PIK-MAN
		Player = (GameObject) Instantiate(Resources.Load("PIK-MAN"));
		// Awake always spawns a player, so the tag check in Start only finds nothing if this
		// instance has been destroyed in between.
		Player.transform.position = PuntoInicioPlayer.transform.position; 
		Player.transform.rotation = PuntoInicioPlayer.transform.rotation;
		
			
	}
	//Método que se encarga de realizar la inicialización de parámetros al cargarse el script
	public void Start()
	{		
		// Only one object tagged "Player" is looked up, so an existing player is never duplicated
		// here.
		ComprobarSiExistePlayer = GameObject.FindGameObjectWithTag("Player");

		if(ComprobarSiExistePlayer == null)
		{
			//Creación de nuestra instancia del personaje PIK-MAN
			Player = (GameObject) Instantiate(Resources.Load("PIK-MAN"));
			Player.transform.position = PuntoInicioPlayer.transform.position;
			Player.transform.rotation = PuntoInicioPlayer.transform.rotation;
		}		

		// Levels 11, 21, ... 71 open a new block of ten. On those levels lives are raised to at
		// least 3, and a higher count is left as it is.
		if(VariablesGlobales.NumeroNivelActual == 11 || VariablesGlobales.NumeroNivelActual == 21 || VariablesGlobales.NumeroNivelActual == 31 || 
			VariablesGlobales.NumeroNivelActual == 41 || VariablesGlobales.NumeroNivelActual == 51 || VariablesGlobales.NumeroNivelActual == 61 || VariablesGlobales.NumeroNivelActual == 71)
		{
			// This is a floor, not a reset. For example, 1 life becomes 3, while 5 lives stay 5.
			if(VariablesGlobales.NumeroVidasActuales < 3)
				VariablesGlobales.NumeroVidasActuales = 3;
		}

		//Inicializamos el número de bombas al comienzo del nivel
		NumeroBombas = 5;

		//Inicializamos el número de bombasShield al comienzo del nivel
		NumeroBombasShield = 1;
			
		//Inicializar número de Granadas al comienzo del nivel
		NumeroGranadas = 5;		
		
		//Inicializamos elemento GameOver a false
		GameOver = false;		
		
		// This is looked up once per level. Update sends a message to it on every spider kill, so
		// the scene must contain an object tagged "500".
		guiPlayer500 = GameObject.FindGameObjectWithTag("500");	
	}
	
	//Método que se encarga de realizar la gestión por cada fotograma 
	public void Update()
	{

		//Por si mataramos alguna Spider, atualizamos nuestro guiPlayer para que nos 
		//indique de manera visual que hemos matado algo
		if(Spider_Muerta == true)
		{
			// The flag is cleared in the same frame, so each kill adds exactly 500 points and
			// shows the popup once.
			guiPlayer500.SendMessage("ActivarGUIPlayer");
			Spider_Muerta = false;
			VariablesGlobales.SCORE += 500;
		}

		//Si nos han tocado, comprobamos que hayamos perdido vidas
		//Si hemos perdido vida cargamosla posición inicial con un pequeño "delay"
		if(EliminarVida == true)
		{
			// The flag is cleared before lives are decremented, so one hit costs exactly one life,
			// even if the player is still touching the enemy on the next frame.
			EliminarVida = false;
			VariablesGlobales.NumeroVidasActuales--;

			// The respawn only starts while lives remain. When this hit drops lives to 0, the
			// game-over check below handles it instead.
			if(GameOver == false && VariablesGlobales.NumeroVidasActuales > 0)
			{

				// The respawn waits one second before it respawns and clears the spiders.
				StartCoroutine(VolverAPosicionesInicioEscena());
			}

		}

		//Si no tenemos vidas y no delanteramos nuestro GameOver
		if(VariablesGlobales.NumeroVidasActuales == 0 && GameOver == false)
		{
			// GameOver is set before the coroutine starts, so it is started only once. The check
			// uses == 0, so a count pushed below zero would never trigger it.
			GameOver = true;
			StartCoroutine(FinalizarPartida());

		}
		
		// Bonus lives are checked every frame. Each threshold is awarded at most once, because
		// NumeroVidaExtra advances.
		ControladorVidasExtra();
		
		//Realizamos una llamada del método CambiarDeNivel, para comprobar si con la puntuación
		//y con lo restantes que hayamos nos pasamos al siguiente nivel
		CambiarDeNivel(SiguienteNivel);

		
	}
	
	//Método que se encarga de Cambiar a la escena de HighScore cuando ha pasado un tiempo
	public IEnumerator FinalizarPartida()
	{	
		//En el caso de detectar un nuevo highscore, lo introducimos en el playerprefs
		if(VariablesGlobales.SCORE > PlayerPrefs.GetInt("HIGHSCORE"))
		{
			// LEVELSCORE is only written together with a new record, so it always names the level
			// on which the stored high score was reached.
			PlayerPrefs.SetInt("HIGHSCORE", VariablesGlobales.SCORE);
			PlayerPrefs.SetInt("LEVELSCORE", VariablesGlobales.NumeroNivelActual);
		}
		
		// This three-second pause happens before the intermediate ad scene loads.
		yield return new WaitForSeconds(3);
		
		
	
		// The scene is loaded by name, so it must exist in the build settings.
		Application.LoadLevel("EscenaIntermediaPublicidad");
		
		
	}
	

	//Método que realiza el cambio de nivel en el caso de pasarlo
	public void CambiarDeNivel(string Nivel)
	{
		//En el caso de pasarnos el nivel, cargaremos la ventana de highscore
		//Si el número de bolas es 0 avanzamos de nivel
		if(CrearBolas.NumeroDeBolas == 0)
		{
			//Comprobamos si estamos en el último nivel, si lo estamos mostramos el resultado en la ventana
			//highscore, en caso contrario realizamos lo de siempre
			if(VariablesGlobales.NumeroNivelActual == 80)
			{
				//Comprobamos si la puntuación es un nuevo highscore antes de continuar
				if(VariablesGlobales.SCORE > PlayerPrefs.GetInt("HIGHSCORE"))
				{
					// On level 80 the high score is recorded as reached on level 80. Elite levels
					// are unlocked whether or not a record was set.
					PlayerPrefs.SetInt("HIGHSCORE", VariablesGlobales.SCORE);
					PlayerPrefs.SetInt("LEVELSCORE", 80);
					PlayerPrefs.SetInt("LevelsEliteDesbloqueados", 1);
		
					Application.LoadLevel(Nivel);
				}
				else
				{	
					// This branch unlocks Elite and loads the next scene without touching the high
					// score.
					PlayerPrefs.SetInt("LevelsEliteDesbloqueados", 1);					
					Application.LoadLevel(Nivel);
				}
			}
			else
			{	
				// The level number is advanced first, so the unlock check below compares against
				// the level the player is now entering. For example, clearing level 12 stores 13.
				VariablesGlobales.NumeroNivelActual = VariablesGlobales.NumeroNivelActual + 1;
				// This only raises the stored value. Replaying an earlier level never lowers the
				// unlock progress.
				ControladorNivelesDesbloqueados();
				Application.LoadLevel(Nivel);
			}
			
				
		}
		
		
	}
	
	
	
	//Método que se encarga de controlar los niveles nuevos desbloqueados
	public void ControladorNivelesDesbloqueados()
	{
		if(!VariablesGlobales.LevelEliteCargado)
		{
			// Normal and Elite progress are stored under separate PlayerPrefs keys, and
			// LevelEliteCargado chooses which one to use. A missing key reads as 0.
			if(VariablesGlobales.NumeroNivelActual > PlayerPrefs.GetInt("LevelsDesbloqueados"))
			{
				PlayerPrefs.SetInt("LevelsDesbloqueados",VariablesGlobales.NumeroNivelActual);
			}
		}
		else if (VariablesGlobales.LevelEliteCargado == true)
		{
			
			// The Elite counter also holds the 1 that clearing level 80 writes.
			if(VariablesGlobales.NumeroNivelActual > PlayerPrefs.GetInt("LevelsEliteDesbloqueados"))
			{
				PlayerPrefs.SetInt("LevelsEliteDesbloqueados",VariablesGlobales.NumeroNivelActual);
			}
		}

	
	}
	
	
	//Método que nos comprueba si al dejar perder una vida se tiene que premiar con una vida extra
	public void ControladorVidasExtra()
	{
		//Si la puntuación es mayor a 20000, hacemos la comprobación, el valor de NumeroVidaExtra tiene que ser 0
		if(VariablesGlobales.SCORE > 20000 && VariablesGlobales.NumeroVidaExtra == 0)
		{
			 // The chain is else-if and each step requires the previous counter value, so at most
			 // one life is granted per frame. A big score jump catches up over several frames. For
			 // example, going from 15000 to 45000 gives +1 on one frame and +1 on the next. The
			 // top is 8 bonus lives, above 160000.
			 VariablesGlobales.NumeroVidasActuales++;
			 VariablesGlobales.NumeroVidaExtra = 1;
		}
		//Si la puntuación es mayor a 40000, hacemos la comprobación, el valor de NumeroVidaExtra tiene que ser 1
		else if(VariablesGlobales.SCORE > 40000 && VariablesGlobales.NumeroVidaExtra == 1)
		{
			 VariablesGlobales.NumeroVidasActuales++;
			 VariablesGlobales.NumeroVidaExtra = 2;
		}
		//Si la puntuación es mayor a 60000, hacemos la comprobación, el valor de NumeroVidaExtra tiene que ser 2
		else if(VariablesGlobales.SCORE > 60000 && VariablesGlobales.NumeroVidaExtra == 2)
		{
			 VariablesGlobales.NumeroVidasActuales++;
			 VariablesGlobales.NumeroVidaExtra = 3;
		}
		//Si la puntuación es mayor a 80000, hacemos la comprobación, el valor de NumeroVidaExtra tiene que ser 3
		else if(VariablesGlobales.SCORE > 80000 && VariablesGlobales.NumeroVidaExtra == 3)
		{
			 VariablesGlobales.NumeroVidasActuales++;
			 VariablesGlobales.NumeroVidaExtra = 4;
		}
		//Si la puntuación es mayor a 100000, hacemos la comprobación, el valor de NumeroVidaExtra tiene que ser 4
		else if(VariablesGlobales.SCORE > 100000 && VariablesGlobales.NumeroVidaExtra == 4)
		{
			 VariablesGlobales.NumeroVidasActuales++;
			 VariablesGlobales.NumeroVidaExtra = 5;
		}
		//Si la puntuación es mayor a 120000, hacemos la comprobación, el valor de NumeroVidaExtra tiene que ser 5
		else if(VariablesGlobales.SCORE > 120000 && VariablesGlobales.NumeroVidaExtra == 5)
		{
			 VariablesGlobales.NumeroVidasActuales++;
			 VariablesGlobales.NumeroVidaExtra = 6;
		}
		//Si la puntuación es mayor a 140000, hacemos la comprobación, el valor de NumeroVidaExtra tiene que ser 6
		else if(VariablesGlobales.SCORE > 140000 && VariablesGlobales.NumeroVidaExtra == 6)
		{
			 VariablesGlobales.NumeroVidasActuales++;
			 VariablesGlobales.NumeroVidaExtra = 7;
		}
		//Si la puntuación es mayor a 160000, hacemos la comprobación, el valor de NumeroVidaExtra tiene que ser 7
		else if(VariablesGlobales.SCORE > 160000 && VariablesGlobales.NumeroVidaExtra == 7)
		{
			 VariablesGlobales.NumeroVidasActuales++;
			 VariablesGlobales.NumeroVidaExtra = 8;
		}
		
	}
	
	//Método que se encarga de Volver a las posiciones de inicio 
	public IEnumerator VolverAPosicionesInicioEscena()
	{
		// Other objects read this false flag during the one-second wait. The wait gives the
		// eliminated element time to disappear before the player is respawned.
		PosicionesInicioEscena = false;							//Colocamos este parámetro a false, el total de instancias de los elementos con la etiqueta "Elemento_1" lo cogen con false, realizando un pequeño delay
																	//de 1 segundo, es el tiempo que permitimos hasta que haya desaparecido el elemento que hemos eliminado. 
		yield return new WaitForSeconds(1);							//Igualmente realizamos una comprobación de si siguien existiendo en escena alguna Spider 
																	//para poder eliminarlas , en el caso de que sigan existiendo se eliminan.
		
		
		ComprobarSiExistePlayer = GameObject.FindGameObjectWithTag("Player");

		// A player is only created if the old one is gone, so a surviving player is never
		// duplicated.
		if(ComprobarSiExistePlayer == null)
		{
			//Creación de nuestra instancia del personaje PIK-MAN
			Player = (GameObject) Instantiate(Resources.Load("PIK-MAN"));
			Player.transform.position = PuntoInicioPlayer.transform.position;
			Player.transform.rotation = PuntoInicioPlayer.transform.rotation;
		}

		// Each tag finds only one object. If a second spider shares a tag, it is left alive.
		GameObject Spider_1 = GameObject.FindGameObjectWithTag("Spider_1");
		GameObject Spider_2 = GameObject.FindGameObjectWithTag("Spider_2");
		GameObject Spider_3 = GameObject.FindGameObjectWithTag("Spider_3");	
		GameObject Spider_4 = GameObject.FindGameObjectWithTag("Spider_4");	


		// The Muerta flag is only raised when a spider was really removed here.
		if(Spider_1 != null)
		{
			
			Destroy(Spider_1);
			Numero_Spider_1_Muerta = true;
		}
		
		if(Spider_2 != null)
		{
			
			Destroy(Spider_2);
			Numero_Spider_2_Muerta = true;	
		}	

		if(Spider_3 != null)
		{
			
			Destroy(Spider_3);
			Numero_Spider_3_Muerta = true;
		}

		if(Spider_4 != null)
		{
			
			Destroy(Spider_4);
			Numero_Spider_4_Muerta = true;
		}
	}

	//Método Main siempre se coloca al final de todos los scripts
	public static void Main(){}

}
