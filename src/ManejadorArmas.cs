using UnityEngine;

/// <summary>
/// Reads touches for the bomb and shield buttons and, on Elite levels, throws grenades at the
/// tapped point. The counters live in GestionPartida.
/// </summary>
public class ManejadorArmas : MonoBehaviour 
{
	// Bombas BombaShield, referencia al prefab
	public GameObject PrefabBombaShield;
	
	// Granadas, referencias necesarias
	public Transform PuntoDisparoGranada;
	/// <summary>
	/// This grenade's spawn point is rotated toward the target before each throw.
	/// </summary>
	public GameObject PrefabGranada;
	
	/// <summary>
	/// This is the minimum time in seconds between grenades, checked against real time, so it
	/// ignores Time.timeScale.
	/// </summary>
	private float RatioDisparoGranadas = 0.2f;
	private float TiempoDisparoGranadas;

	// Aceleración de la Granada
	private float AceleracionGranada;

	//Bombas, referencias necesarias
	public GameObject PrefabBomba;
	/// <summary>
	/// This is the minimum time in seconds between bombs. The shield button has no such limit and
	/// relies only on its count.
	/// </summary>
	private float RatioDisparoBombas = 0.2f;
	private float TiempoDisparoBombas;
	

	//Controles para poder hacer disparos respectivos de bombas y bombasShield
	private GameObject BotonDisparoBomba;
	/// <summary>
	/// The button objects are found by exact name in Awake. In normal mode an earlier player has
	/// deactivated the shield button, so a respawned player does not find it and goes without it.
	/// </summary>
	private GameObject BotonDisparoBombaShield;
	
	//Recogemos las texturas de los respectivos botones de bombas y bombaShield
	private GUITexture ImagenBotonDisparoBomba;
	private GUITexture ImagenBotonDisparoBombaShield;
	
	//Rayo para calcular la dirección del objetivo para la Granada
	private RaycastHit hit;

	//Ray para calcular la distancia entre el jugador y el objetivo
	private Ray ray;

	//Método que se encarga de realizar la inicialización de parámetros al crearse el script
	public void Awake ()
	{
		
		//Recogemos los botones diferentes para cada uno de los disparos
		BotonDisparoBomba = GameObject.Find("BotonDisparoBombas");
		BotonDisparoBombaShield = GameObject.Find("BotonDisparoBombasShield");
		
		//Recogida de miniatura de los botones para poder calcular la pulsación
		ImagenBotonDisparoBomba = (GUITexture)BotonDisparoBomba.GetComponent(typeof(GUITexture));	
		if (BotonDisparoBombaShield)
			ImagenBotonDisparoBombaShield = (GUITexture)BotonDisparoBombaShield.GetComponent(typeof(GUITexture));
		
		//Colocar Elementos touch en nuestra pantalla
		SituarControles();

	}
	
	
	//Método de Update que nos comprueba fotograma por fotograma nuestros disparos posibles
	// Touches are read once a frame, so each tap's Began phase is seen exactly once; while paused
	// (timeScale 0) nothing fires.
	public void Update ()
	{	
		if (Time.timeScale == 0) return;

		//For que nos comprueba si hay más de un toque
		//En función de si hay más de un toque, hacemos el correspondiente disparo
		for (int i = 0; i < Input.touchCount; ++i) 
		{
			// Only the frame a touch begins counts, so holding a finger down does not fire again.
			if (Input.GetTouch(i).phase == TouchPhase.Began) 
			{	
				//Comprobamos que si hemos pulsado las coordenadas que corresponden con los botones touch de (Bomba, BombaShield), se procede al disparo
				//Una vez realizado el correspondiente disparo, actualizamos la variable numero de bombas para al refrescar la gui el número de bombas sea correcto	
				if(ImagenBotonDisparoBomba.HitTest(Input.GetTouch(i).position) && GestionPartida.NumeroBombas > 0 && Time.realtimeSinceStartup > TiempoDisparoBombas)		
				{	
					// Bombs are dropped 8 units below this object.
					Instantiate(PrefabBomba, new Vector3(transform.position.x,transform.position.y-8,transform.position.z),transform.rotation);
					TiempoDisparoBombas = Time.realtimeSinceStartup + RatioDisparoBombas;
					GestionPartida.NumeroBombas--;
					
				}
				else if(ImagenBotonDisparoBombaShield && ImagenBotonDisparoBombaShield.HitTest(Input.GetTouch(i).position) && GestionPartida.NumeroBombasShield > 0)	
				{
					Instantiate(PrefabBombaShield,new Vector3(transform.position.x,transform.position.y-8,transform.position.z),transform.rotation);
					GestionPartida.NumeroBombasShield--;
				}	
				
				//En el caso de jugar en Hard, detectar las coordenadas donde hemos pulsado para realizar
				//Un disparo de granada
				if(VariablesGlobales.LevelEliteCargado == true)
				{					
					//Realizamos el ray y el hit para detectar lo que hemos pulsado
					ray = Camera.main.ScreenPointToRay (Input.GetTouch(i).position);
		
					//Comprobamos si hemos pulsado que está dentro de nuestro plano
					if(Physics.Raycast (ray, out hit, 1000000))
					{
						//Comprobamos si hemos pulsado algún elemento del plano
						if(hit.collider.gameObject.tag == "PuntoMatriz" || hit.collider.gameObject.tag == "CuboObstaculo" || hit.collider.gameObject.tag == "Player" || 
							hit.collider.gameObject.tag == "Bola" || hit.collider.gameObject.tag == "Spider_1" || hit.collider.gameObject.tag == "Spider_2" || hit.collider.gameObject.tag == "Spider_3" || hit.collider.gameObject.tag == "Spider_4")
						{
							//Escalamos nuestro punto de disparo para realizar nuestros cálculos de aceleración y dirección
							if(GestionPartida.NumeroGranadas > 0 && Time.realtimeSinceStartup > TiempoDisparoGranadas)
							{
								// This must run before Instantiate. It reuses the ray set just
								// above, and it sets both the speed and the spawn point's rotation
								// that the new grenade copies.
								ModificarAceleracionGranada();

								GameObject Instancia = (GameObject)Instantiate(PrefabGranada,PuntoDisparoGranada.position,PuntoDisparoGranada.rotation);		
								// VelocityChange ignores mass. If the plane test failed, this
								// throw reuses the previous speed.
								Instancia.rigidbody.AddRelativeForce(new Vector3(0,0,AceleracionGranada), ForceMode.VelocityChange);
								TiempoDisparoGranadas = Time.realtimeSinceStartup + RatioDisparoGranadas;
								GestionPartida.NumeroGranadas--;								
							}		
						}
					}
 				}
			}
		}
	
	}

	//Método que calcula la distancia de transformación de nuestro punto de disparo
	//Con lo que obtenemos la componente "z" de nuestra bala para poder realizar una 
	//correcta aceleración y el correspondiente giro, y de esta forma poder dar toda la
	//apariencia de basarnos en la física de particulas para poder sentir toda la ambientación
	public void ModificarAceleracionGranada()
	{
		// This is a horizontal plane at the thrower's height. The tap ray is intersected with it
		// to find the target distance.
		Plane GeneratePlane = new Plane(Vector3.up, transform.position);
		float hitdist = 0.0f;
		Vector3 TargetPoint = Vector3.zero;
		
		//Comprobamos si hemos pulsado que está dentro de nuestro plano
		if(GeneratePlane.Raycast (ray, out hitdist))
		{
			//Realizamos cálculos de distancia, parabólica y formula físicas
			//Para obtener una trayectoria de disparo perfecta
			TargetPoint = ray.GetPoint(hitdist);
			float Distancia = Vector3.Distance(transform.position, TargetPoint);
			
			// The speed grows with the square root of the distance. For example, a distance of 10
			// gives sqrt(400) - 5 = 15. Distances under 0.625 give a negative speed.
			AceleracionGranada = Mathf.Sqrt(Distancia*40) - 5;	
			
			//Orientamos el punto de disparo hacia el objetivo
			PuntoDisparoGranada.transform.LookAt(TargetPoint);
			Quaternion Rotacion = PuntoDisparoGranada.transform.rotation;
			Vector3 Angulos = Rotacion.eulerAngles;
			// The pitch is forced to 315° (-45°) after LookAt, so only the yaw aims at the target.
			Angulos.x = 315;
			Rotacion.eulerAngles = Angulos;
			PuntoDisparoGranada.transform.rotation = Rotacion;
		}
	}
	
	//Método que se encarga de situar los controles en su posición correspondiente
	public void SituarControles()
	{
		
		//Botón DisparoBombas
		//Necesario inicializar a 0, si no hace transformaciones que nos estropean las correspondientes escalas
		ImagenBotonDisparoBomba.gameObject.transform.position = Vector3.zero;			
		ImagenBotonDisparoBomba.gameObject.transform.localScale = Vector3.zero;		
	
		//Inicializamos las dimensiones de nuestra textura
		//Sólo necesitamos una porque será un cuadrado perfecto (para quedar bien visual)
		int AnchoBotonBomba = Screen.width / 5;												
		Rect Accesorio = ImagenBotonDisparoBomba.gameObject.guiTexture.pixelInset;		
		Accesorio.width = AnchoBotonBomba;													
		ImagenBotonDisparoBomba.gameObject.guiTexture.pixelInset = Accesorio;			

		float AltoBotonBomba = ImagenBotonDisparoBomba.gameObject.guiTexture.pixelInset.width;
		Accesorio = ImagenBotonDisparoBomba.gameObject.guiTexture.pixelInset;			
		Accesorio.height = AltoBotonBomba;													
		ImagenBotonDisparoBomba.gameObject.guiTexture.pixelInset = Accesorio;			


		//Inicializamos su posición en el mapa gráfico
		float CalculoPosiX;																//Realizamos el cálculo de la posición del botón de disparo de Bomba
		// The button's right edge is kept width/30 from the right of the screen. For example, 480
		// - 96 - 16 = 368.
		CalculoPosiX = Screen.width - ImagenBotonDisparoBomba.gameObject.guiTexture.pixelInset.width - Screen.width/30; //Lo necesitamos que esté a una distancia de los extremos de 
																						//Screen.width/30, por lo que realizamos la operación extrayéndole el ancho de la barra actual
																						//y la distancia a la que queremos que nos la coloque del borde
		Accesorio = ImagenBotonDisparoBomba.gameObject.guiTexture.pixelInset;			//Inicializaos Accesorio a nuestro pixelInset para la inicialización de sus nuevas dimensiones
		Accesorio.x = CalculoPosiX;															//Definimos el lugar X en donde queremos colocarle
		ImagenBotonDisparoBomba.gameObject.guiTexture.pixelInset = Accesorio;			//Situamos el accesorio en nuestro pixelInset para que se coloque la barra con esas dimensiones
		
		int PosicionYBomba = Screen.height / 30;
		Accesorio = ImagenBotonDisparoBomba.gameObject.guiTexture.pixelInset;			
		Accesorio.y = PosicionYBomba;													
		ImagenBotonDisparoBomba.gameObject.guiTexture.pixelInset = Accesorio;			
		

		//Repetimos toda la operativa anterior para acabar colocando la posición del BotonDisparoBombaShield
		//y establecer unas dimensiones al mismo
		if(VariablesGlobales.LevelEliteCargado == true)
		{
			
			ImagenBotonDisparoBombaShield.gameObject.transform.position = Vector3.zero;			
			ImagenBotonDisparoBombaShield.gameObject.transform.localScale = Vector3.zero;		
			int AnchoBotonShield = Screen.width / 5;												
			Accesorio = ImagenBotonDisparoBombaShield.gameObject.guiTexture.pixelInset;		
			Accesorio.width = AnchoBotonShield;													
			ImagenBotonDisparoBombaShield.gameObject.guiTexture.pixelInset = Accesorio;			
	
			float AltoBotonShield = ImagenBotonDisparoBombaShield.gameObject.guiTexture.pixelInset.width;
			Accesorio = ImagenBotonDisparoBombaShield.gameObject.guiTexture.pixelInset;			
			Accesorio.height = AltoBotonShield;													
			ImagenBotonDisparoBombaShield.gameObject.guiTexture.pixelInset = Accesorio;	
																		
			float PosicionXShield;																		
			// For example, with width 480 the shield button sits at x = 160 + 96 = 256.
			PosicionXShield = Screen.width/3 + ImagenBotonDisparoBombaShield.gameObject.guiTexture.pixelInset.width;		
			Accesorio = ImagenBotonDisparoBombaShield.gameObject.guiTexture.pixelInset;			
			Accesorio.x = PosicionXShield;															
			ImagenBotonDisparoBombaShield.gameObject.guiTexture.pixelInset = Accesorio;			
			
			int PosicionYShield = Screen.height / 30;
			Accesorio = ImagenBotonDisparoBombaShield.gameObject.guiTexture.pixelInset;			
			Accesorio.y = PosicionYShield;															
			ImagenBotonDisparoBombaShield.gameObject.guiTexture.pixelInset = Accesorio;		
		}
		else if (BotonDisparoBombaShield)
		{
			//Deshabilitamos el control para que no podamos pulsarlo en el modo normal
			BotonDisparoBombaShield.SetActive(false);
		}	

	} 
	
	//Método main siempre se sitúa al final de los scripts 
	public static void Main(){}
	
}  
