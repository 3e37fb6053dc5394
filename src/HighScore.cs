using UnityEngine;

/// <summary>
/// High-score screen. It lays out its textures from the screen size once in Awake and returns to
/// the main menu when the back button is released.
/// </summary>
public class HighScore : MonoBehaviour {
	
	//Textura para nuestro botón de BackMenu
	public GameObject BotonBack;
	/// <summary>
	/// This field is set inside SituarBotonesScore, so Update depends on that call having been made
	/// in Awake.
	/// </summary>
	private GUITexture ImagenBotonBack;

	//Recoge la pulsación del botón BackMenu.
	private bool BotonBackPulsado;
	
	//Nuestra cabecera de la App
	public GameObject Cabecera;
	
	//Fondo de la App
	public GameObject Fondo;
	
	//Elementos que nos ayudan a poder situar los textos a nuestro gusto en pantalla
	private float Ancho_Pantalla;
	/// <summary>
	/// These values are computed once in EstablecerParametrosOnGUI and redrawn every OnGUI, so
	/// rotating the screen does not update them.
	/// </summary>
	private float AnchoLabel;
	private float AltoLabel;
	private float Pos_X_Label;
	private float Pos_Y_Label;
	
	//Controla el skin que vamos colocar a los textos
	public GUISkin MiSkin;
	
	//Script que nos controla el Loading
	private GUILoading ScriptGUILoading;
		
	/// <summary>
	/// The sound is played from the AudioSource on this same object, using its assigned clip.
	/// </summary>
	private AudioSource EfectoSonidoBoton;
	
	//Método que se encarga de realizar la inicialización de parámetros al creares
	public void Awake()
	{
		//Leemos el script GUILoading 
		ScriptGUILoading = (GUILoading) GetComponent("GUILoading");
		
		//Método que realiza la gestión de dimensionado de pantalla con respecto al HighScore
		EstablecerParametrosOnGUI();

		//Método necesario para que nos sitúe los elementos en pantalla
		SituarBotonesScore();
		
		// The back button's click sound needs an AudioSource with a clip on this object.
		EfectoSonidoBoton = (AudioSource) GetComponent(typeof(AudioSource));
	}
	
	//Método de comprobación permanente
	public void Update()
	{
		
		//For que recorre los puntos de contacto y comprueba si se ha pulsado el botón BackMenu
		for (int i = 0; i < Input.touchCount; ++i) 
		{
		 	// Each pass tests touch i, so any finger can press the button.
		 	if(ImagenBotonBack.HitTest(Input.GetTouch(i).position)) 
			{
				//Colocamos mal su transparencia para que nos ha visual que hemosPulado el botón BackMenu
				float PonerTransparencia = 0.3f;
				Color VolverTransparencia = ImagenBotonBack.color;
				VolverTransparencia.a = PonerTransparencia;
				ImagenBotonBack.color = VolverTransparencia;
				
				// The press is only recorded here. The action runs once all fingers are lifted,
				// which works like a release-to-confirm.
				BotonBackPulsado = true;
			}
		}
		// The scene load happens when touchCount is zero after a press, even if the finger was
		// lifted outside the button.
		if (Input.touchCount == 0 && BotonBackPulsado == true)
		{			
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
			
		
			int PonerTransparencia = 1;
			Color VolverTransparencia = ImagenBotonBack.color;
			VolverTransparencia.a = PonerTransparencia;
			ImagenBotonBack.color = VolverTransparencia;
			
			ScriptGUILoading.ActivarLoading();
			
			Application.LoadLevel("PantallaMenuInicio");
		}
		
			
	}
	
	//Método que nos sitúa los diferentes elementos en su sítio correspondiente
	public void SituarBotonesScore()
	{
		// ImagenBotonBack must be assigned here before Update runs, or the hit test fails.
		ImagenBotonBack = (GUITexture)BotonBack.GetComponent(typeof(GUITexture));
		GUITexture ImagenCabecera = (GUITexture) Cabecera.GetComponent(typeof(GUITexture));
		GUITexture ImagenFondo = (GUITexture) Fondo.GetComponent(typeof(GUITexture));
		int Int_Coordenada;
		
		//Situar los elementos siempre a la inversa, es decir el más alejado al más cercano
		
		
		//Colocar la textura de BackMenu en su lugar correspondiente
		int ProfundidadBotonBack;
		float AnchoCabecera;
		
		int AltoBoton;

		// This is the integer unit of an eighth of the screen height. For example, a height of 800
		// gives 100.
		Int_Coordenada = Screen.height / 8;				//Inicializar Int_Coordenada al tamaño proporcional de la pantalla
				
		ProfundidadBotonBack = 1;
		// The position and scale are zeroed so the pixelInset values are used as absolute screen
		// pixels.
		ImagenBotonBack.gameObject.transform.position = Vector3.zero;				//Primero inicializamos a 0 la posición del elemento recibido
		Vector3 Posicion = ImagenBotonBack.gameObject.transform.position;		//Creamos una instancia de nuestro Vector3 
		// The z values set the draw order: back button 1, header 0, background -1. The higher z is
		// drawn on top.
		Posicion.z = ProfundidadBotonBack;												//Colocamos los parámetros recibidos en sus campos correspondientes
		ImagenBotonBack.gameObject.transform.position = Posicion;					//E concluimos cogiendo la posición en la matriz
		
		ImagenBotonBack.gameObject.transform.localScale = Vector3.zero;			//Al finalizar inicializamos la escala también a 0
		
	
		//Inicializamos el ancho de la textura dependiendo del tamaño de pantalla recibido,
		//Depende de la resilucion con la que compilemos se transforma de manera automática
		float Ancho = Screen.width / 1.7f;											//Inicialización del Ancho de la textura
		Rect Accesorio = ImagenBotonBack.gameObject.guiTexture.pixelInset;			//Instanciamos nuestro Rect a las dimensiones del elemento recibido
		Accesorio.width = Ancho;													//Inicializamos las dimensiones teniendo en cuenta el Ancho recibido y el Alto, y las posiciones de X e Y
		ImagenBotonBack.gameObject.guiTexture.pixelInset = Accesorio;				//Y una vez realizado colocamos en nuestro rect pixelInset las dimensiones que queremos para el elemento
		
		// The button height uses integer division. For example, a width of 480 gives 53.
		AltoBoton = Screen.width / 9;													//Inicialización del Resultado de sustraer la pantalla 
		Accesorio = ImagenBotonBack.gameObject.guiTexture.pixelInset;			
		Accesorio.height = AltoBoton;													
		ImagenBotonBack.gameObject.guiTexture.pixelInset = Accesorio;				
		

		float PosicionX;
		float PosicionY;
		
		// The inset width is read back after it was stored, so the centring uses the value just
		// written. For example, width 480 gives 480/2 - 282/2 ≈ 99.
		PosicionX = Screen.width/2 - ImagenBotonBack.gameObject.guiTexture.pixelInset.width/2; //Inicialización de la posición X
		Accesorio = ImagenBotonBack.gameObject.guiTexture.pixelInset;			
		Accesorio.x = PosicionX;													
		ImagenBotonBack.gameObject.guiTexture.pixelInset = Accesorio;				

		// For example, height 800 gives 800/1.8 - 300 ≈ 144 px above the bottom.
		PosicionY = Screen.height/1.8f - Int_Coordenada * 3;						//Inicialización de la posición Y
		Accesorio = ImagenBotonBack.gameObject.guiTexture.pixelInset;			
		Accesorio.y = PosicionY;													
		ImagenBotonBack.gameObject.guiTexture.pixelInset = Accesorio;				
		
		//Realizamos las correspondientes operaciones para los restantes elementos....
		//Cabecera
		
		//Realizamos la asignación de la coordenada y la situación en pantalla en base
		//A los cálculos anteriores, posteriormente los colocamos en el rect y establecemos esos 
		//valores de la cabecera.
		ImagenCabecera.gameObject.transform.position = Vector3.zero;													
		Posicion = ImagenCabecera.gameObject.transform.position;		
		float ProfundidadCabecera = 0;																	
		Posicion.z = ProfundidadCabecera;														
		ImagenCabecera.gameObject.transform.position = Posicion;					
		
		ImagenCabecera.gameObject.transform.localScale = Vector3.zero;			
		
		AnchoCabecera = Screen.width * 0.5f;											
		
		Accesorio = ImagenCabecera.gameObject.guiTexture.pixelInset;			
		Accesorio.width = AnchoCabecera;									
		ImagenCabecera.gameObject.guiTexture.pixelInset = Accesorio;				

		// The header's height is also derived from the screen width, which keeps it square at half
		// the width.
		float AltoCabecera = Screen.width * 0.5f;		

		Accesorio = ImagenCabecera.gameObject.guiTexture.pixelInset;			
		Accesorio.height = AltoCabecera;													
		ImagenCabecera.gameObject.guiTexture.pixelInset = Accesorio;				
		
		float PosicionXCabecera;
		float PosicionYCabecera;

		PosicionXCabecera = Screen.width/2 - ImagenCabecera.gameObject.guiTexture.pixelInset.width/2;								
		Accesorio = ImagenCabecera.gameObject.guiTexture.pixelInset;			
		Accesorio.x = PosicionXCabecera;								
		ImagenCabecera.gameObject.guiTexture.pixelInset = Accesorio;				
		
		
		// The header starts at 60% of the height, the same y as the score label.
		PosicionYCabecera = Screen.height * 0.6f;								
		Accesorio = ImagenCabecera.gameObject.guiTexture.pixelInset;			
		Accesorio.y = PosicionYCabecera;										
		ImagenCabecera.gameObject.guiTexture.pixelInset = Accesorio;				

		//Fondo
		ImagenFondo.gameObject.transform.position = Vector3.zero;													
		Posicion = ImagenFondo.gameObject.transform.position;		
		int ProfundidadFondo = - 1;																
		Posicion.z = ProfundidadFondo;													
		ImagenFondo.gameObject.transform.position = Posicion;					
		
		ImagenFondo.gameObject.transform.localScale = Vector3.zero;				
		
		float AnchoFondo = Screen.width * 0.8f;												
		
		Accesorio = ImagenFondo.gameObject.guiTexture.pixelInset;				
		Accesorio.width = AnchoFondo;											
		ImagenFondo.gameObject.guiTexture.pixelInset = Accesorio;					

		// The background is 1.7 times as tall as it is wide. For example, width 480 gives 384 x
		// 653.
		float AltoFondo = ImagenFondo.gameObject.guiTexture.pixelInset.width * 1.7f;

		Accesorio = ImagenFondo.gameObject.guiTexture.pixelInset;				
		Accesorio.height = AltoFondo;													
		ImagenFondo.gameObject.guiTexture.pixelInset = Accesorio;				

		float PosicionXFondo;
		float PosicionYFondo;
		
		PosicionXFondo = Screen.width/2 - ImagenFondo.gameObject.guiTexture.pixelInset.width/2;								
		Accesorio = ImagenFondo.gameObject.guiTexture.pixelInset;				
		Accesorio.x = PosicionXFondo;											
		ImagenFondo.gameObject.guiTexture.pixelInset = Accesorio;				
		
		PosicionYFondo = 0;										
		Accesorio = ImagenFondo.gameObject.guiTexture.pixelInset;				
		Accesorio.y = PosicionYFondo;											
		ImagenFondo.gameObject.guiTexture.pixelInset = Accesorio;				
		
	}
	
	//Método que nos dimensiona las texturas y textos de la ventana de highscore con respecto al tamaño de la pantalla
	//Con este método podemos hacer tests en distintas pantalla para que el juego sea totalmente escalable
	public void EstablecerParametrosOnGUI()
	{
		AnchoLabel = Screen.width;				
		// The label height and the font size scale with the width only. For example, width 480
		// gives a 16 px font.
		AltoLabel = Screen.width/5;		
		
		//Colocamos el tamaño de la letra del skin MiSkin
		MiSkin.label.fontSize = Screen.width/30; 
		
		Pos_X_Label = (Screen.width * 0.2f);
		Pos_Y_Label = (Screen.height * 0.6f);
	}
	

	//Método que se encarga de dibujar en base a las dimensiones recibidas por los métodos anteriores
	//Estos métodos funciona cuando se realiza un OnGUI el cual se repite siempre
	public void OnGUI()
	{
		//Colocamos el Skin MiSkin
		GUI.skin = MiSkin;
		
        //Pintamos les labels de nuestro highscore y el level asociado a él
        GUI.Label(new Rect(Pos_X_Label, Pos_Y_Label, AnchoLabel, AltoLabel), "HIGH SCORE: " + PlayerPrefs.GetInt("HIGHSCORE") + "  |  LEVEL: " + PlayerPrefs.GetInt("LEVELSCORE") + "\n\nComing soon will add new levels and features");
    }
	//Método Main siempre se coloca al final de todos los scripts
	public static void Main()
	{}
}
