/*
 * Runs the start menu. On wake it starts the ad calls, resets the time scale and the volume, and
 * lays out every menu element in pixels relative to the screen size. Each frame, Update hit-tests
 * every touch against the button textures, dims a touched button and sets its pressed flag. Once
 * no finger remains on screen, the first flag that is set, in a fixed order, is acted on. Awake
 * calls SituarBotonesMenuInicio before any Update, because it fills the private GUITexture fields
 * that Update tests. The actions are loading another scene, quitting, or showing more-games
 * content while staying on this scene.
 */
using System;

[Serializable]
public class ManejadorPantallaMenuInicio : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// Each of these must reference an object that carries a GUITexture, because
        /// SituarBotonesMenuInicio reads one from each and has no null check.
        /// </summary>
        public UnityEngine.GameObject BotonLevels;
        public UnityEngine.GameObject BotonLevelsElite;
        public UnityEngine.GameObject BotonSalir;
        public UnityEngine.GameObject BotonScores;
		public UnityEngine.GameObject BotonAbout;
		public UnityEngine.GameObject BotonMasJuegosWELRORIA;
		public UnityEngine.GameObject BotonMasJuegos;
        /// <summary>
        /// SituarBotonesMenuInicio fills these cached textures, and Update hit-tests and tints them
        /// every frame.
        /// </summary>
        private UnityEngine.GUITexture ImagenBotonLevels;
        private UnityEngine.GUITexture ImagenBotonLevelsElite;
        private UnityEngine.GUITexture ImagenBotonSalir;
        private UnityEngine.GUITexture ImagenBotonScores;
		private UnityEngine.GUITexture ImagenBotonAbout;
        private UnityEngine.GUITexture ImagenBotonMasJuegosWELRORIA;
        private UnityEngine.GUITexture ImagenBotonMasJuegos;
        /// <summary>
        /// A flag is set when a touch lands on its button, but it is read only after every finger
        /// has lifted, so a press acts on release. Sliding off the button before lifting does not
        /// clear it. Only the two more-games flags are cleared after they act. Every other flag is
        /// followed by a scene load or a quit.
        /// </summary>
        private bool BotonLevelsPulsado;
		private bool BotonLevelsElitePulsado;
        private bool BotonSalirPulsado;
        private bool BotonScoresPulsado;
        private bool BotonAboutPulsado;
        private bool BotonMasJuegosWELRORIAPulsado;
        private bool BotonMasJuegosPulsado;
        public UnityEngine.GameObject Cabecera;
        public UnityEngine.GameObject Fondo;
        /// <summary>
        /// Awake finds this component by name, and its ActivarLoading is called just before each
        /// scene load.
        /// </summary>
        private GUILoading ScriptGUILoading;
        private UnityEngine.AudioSource EfectoSonidoBoton;

        public virtual void Awake()
        {
             
            // The lookup uses the type name as a string, so a GUILoading component must be on the
            // same GameObject, or the later ActivarLoading calls will fail.
            ScriptGUILoading  = (GUILoading) this.GetComponent("GUILoading");
            Publicidad.IniciarIntersticialAdmob();
            Publicidad.MostrarBannerPublicidad();
			// Time.timeScale and AudioListener.volume are global and outlive scene loads, so they
			// are set back to normal here in case an earlier scene changed them.
			UnityEngine.Time.timeScale = 1;
			UnityEngine.AudioListener.volume = 1;
			// This must run before the first Update, which hit-tests the textures it caches.
			this.SituarBotonesMenuInicio();
            EfectoSonidoBoton  = ((UnityEngine.AudioSource) this.GetComponent(typeof(UnityEngine.AudioSource)));
        }

        public virtual void Update()
        {
            int Contador = 0;
             
			for (Contador = 0; Contador < UnityEngine.Input.touchCount; Contador++)
			{
				// Each touch is tested, so a button is marked pressed whichever finger is on it.
				if (ImagenBotonLevels.HitTest(UnityEngine.Input.GetTouch(Contador).position))
				{
					// The button dims to 30% opacity as press feedback. The old alpha is not
					// saved, and release sets it back to exactly 1.
					float AjusteAlpha = 0.3f;
					// Color is a struct, so it is copied, edited and assigned back. Setting .a
					// directly on the property would not compile.
					UnityEngine.Color Color = ImagenBotonLevels.color;
					Color.a = AjusteAlpha;
					ImagenBotonLevels.color = Color;
					BotonLevelsPulsado = true;
				}
				else
				{
					// The else chain means each touch marks at most one button. Where two
					// rectangles overlap, the button earlier in this chain wins.
					if (ImagenBotonLevelsElite.HitTest(UnityEngine.Input.GetTouch(Contador).position))
					{
						float AjusteAlpha = 0.3f;
						UnityEngine.Color Color = ImagenBotonLevelsElite.color;
						Color.a = AjusteAlpha;
						ImagenBotonLevelsElite.color = Color;
						BotonLevelsElitePulsado = true;
					}
					else
					{
						if (ImagenBotonScores.HitTest(UnityEngine.Input.GetTouch(Contador).position))
						{
							float AjusteAlpha = 0.3f;
							UnityEngine.Color Color = ImagenBotonScores.color;
							Color.a = AjusteAlpha;
							ImagenBotonScores.color = Color;
							BotonScoresPulsado = true;
						}
						else
						{
							if (ImagenBotonSalir.HitTest(UnityEngine.Input.GetTouch(Contador).position))
							{
								float AjusteAlpha = 0.3f;
								UnityEngine.Color Color = ImagenBotonSalir.color;
								Color.a = AjusteAlpha;
								ImagenBotonSalir.color = Color;
								BotonSalirPulsado = true;
							}
							else
							{
								if (ImagenBotonAbout.HitTest(UnityEngine.Input.GetTouch(Contador).position))
								{
									float AjusteAlpha = 0.3f;
									UnityEngine.Color Color = ImagenBotonAbout.color;
									Color.a = AjusteAlpha;
									ImagenBotonAbout.color = Color;
									BotonAboutPulsado = true;
								}
								else
								{
									if (ImagenBotonMasJuegos.HitTest(UnityEngine.Input.GetTouch(Contador).position))
									{
										float AjusteAlpha = 0.3f;
										UnityEngine.Color Color = ImagenBotonMasJuegos.color;
										Color.a = AjusteAlpha;
										ImagenBotonMasJuegos.color = Color;
										BotonMasJuegosPulsado = true;
									}
									else
									{
										if (ImagenBotonMasJuegosWELRORIA.HitTest(UnityEngine.Input.GetTouch(Contador).position))
										{
											float AjusteAlpha = 0.3f;
											UnityEngine.Color Color = ImagenBotonMasJuegosWELRORIA.color;
											Color.a = AjusteAlpha;
											ImagenBotonMasJuegosWELRORIA.color = Color;
											BotonMasJuegosWELRORIAPulsado = true;
										}
									}
								}
							}
						}
					}
				}
			}
			// This runs only after touchCount drops to zero. If two fingers marked two buttons,
			// this chain acts on the first flag in this order: Levels, Elite, Scores, exit, About,
			// more games, then the corner button.
			if (UnityEngine.Input.touchCount == 0 && BotonLevelsPulsado == true)
			{
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
				// The int 1 converts to full opacity (1.0f), which undoes the press tint before
				// the scene changes.
				int AjusteAlpha = 1;
				UnityEngine.Color Color = ImagenBotonLevels.color;;
				Color.a = AjusteAlpha;
				ImagenBotonLevels.color = Color;
				// This sets the shared flag to false for the normal levels menu. The Elite branch
				// below sets the same flag to true.
				VariablesGlobales.LevelEliteCargado = false;
				// The loading indicator is switched on before LoadLevel replaces this scene.
				ScriptGUILoading.ActivarLoading();
				 
				UnityEngine.Application.LoadLevel("MenuLevels");
			}
			else
			{
				if (UnityEngine.Input.touchCount == 0 && BotonLevelsElitePulsado == true)
				{
					EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
					int AjusteAlpha = 1;
					UnityEngine.Color Color = ImagenBotonLevelsElite.color;
					Color.a = AjusteAlpha;
					ImagenBotonLevelsElite.color = Color;
					VariablesGlobales.LevelEliteCargado = true;
					ScriptGUILoading.ActivarLoading();
					 
					UnityEngine.Application.LoadLevel("MenuLevelsElite");
				}
				else
				{
					if (UnityEngine.Input.touchCount == 0 && BotonScoresPulsado == true)
					{
						EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
						int AjusteAlpha = 1;
						UnityEngine.Color Color = ImagenBotonScores.color;
						Color.a = AjusteAlpha;
						ImagenBotonScores.color = Color;
						ScriptGUILoading.ActivarLoading();
						 
						UnityEngine.Application.LoadLevel("Scores");
					}
					else
					{
						if (UnityEngine.Input.touchCount == 0 && BotonSalirPulsado == true)
						{
							 
							// The exit branch plays no sound and restores no alpha before
							// quitting.
							UnityEngine.Application.Quit();
						}
						else
						{
							if (UnityEngine.Input.touchCount == 0 && BotonAboutPulsado == true)
							{
								EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
								int AjusteAlpha = 1;
								UnityEngine.Color Color = ImagenBotonAbout.color;
								Color.a = AjusteAlpha;
								ImagenBotonAbout.color = Color;
                                ScriptGUILoading.ActivarLoading();
								 
								UnityEngine.Application.LoadLevel("About");
							}
							else
							{
								if (UnityEngine.Input.touchCount == 0 && BotonMasJuegosPulsado == true)
								{
									// The flag is cleared at once because this branch stays on the
									// same scene. Otherwise it would fire again on every frame
									// without touches.
									BotonMasJuegosPulsado = false;
								
									EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
									int AjusteAlpha = 1;
									UnityEngine.Color Color = ImagenBotonMasJuegos.color;
									Color.a = AjusteAlpha;
									ImagenBotonMasJuegos.color = Color;
									// This content is shown through Publicidad while the menu
									// stays loaded. The alpha reset above leaves the button ready
									// for another press.
									Publicidad.MostrarAppBrain();
								}
								else
								{
									if (UnityEngine.Input.touchCount == 0 && BotonMasJuegosWELRORIAPulsado == true)
									{
										// This flag is also cleared first, so one release opens
										// the page only once.
										BotonMasJuegosWELRORIAPulsado = false;

										EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
										int AjusteAlpha = 1; 
										UnityEngine.Color Color = ImagenBotonMasJuegosWELRORIA.color;;								
										Color.a = AjusteAlpha;
										ImagenBotonMasJuegosWELRORIA.color = Color;
										UnityEngine.Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio"); 
									}
								}
							}
						}
					}
				}
			}
        }

        /// <summary>
        /// Caches each button's GUITexture, then sizes and places every element in screen pixels so
        /// the layout follows the device resolution. Each element gets transform position (0,0,z)
        /// and zero scale, so its pixelInset becomes an absolute rectangle measured from the
        /// bottom-left of the screen. The z value sets draw order: buttons at 1 draw over the
        /// header at 0, which draws over the background at -1. Awake calls it once, so a later
        /// resolution change is not reflected.
        /// </summary>
        public virtual void SituarBotonesMenuInicio()
        {
            ImagenBotonLevels = (UnityEngine.GUITexture) BotonLevels.GetComponent(typeof(UnityEngine.GUITexture));
            ImagenBotonLevelsElite = (UnityEngine.GUITexture) BotonLevelsElite.GetComponent(typeof(UnityEngine.GUITexture));
            ImagenBotonScores = (UnityEngine.GUITexture) BotonScores.GetComponent(typeof(UnityEngine.GUITexture));
            ImagenBotonSalir = (UnityEngine.GUITexture) BotonSalir.GetComponent(typeof(UnityEngine.GUITexture));
            ImagenBotonAbout = (UnityEngine.GUITexture) BotonAbout.GetComponent(typeof(UnityEngine.GUITexture));
            ImagenBotonMasJuegosWELRORIA = (UnityEngine.GUITexture) BotonMasJuegosWELRORIA.GetComponent(typeof(UnityEngine.GUITexture));
            ImagenBotonMasJuegos = (UnityEngine.GUITexture) BotonMasJuegos.GetComponent(typeof(UnityEngine.GUITexture));
            // The header and background are not kept in fields. They are only laid out here.
            UnityEngine.GUITexture CabeceraTextura = (UnityEngine.GUITexture) Cabecera.GetComponent(typeof(UnityEngine.GUITexture));
            UnityEngine.GUITexture FondoTextura = (UnityEngine.GUITexture) Fondo.GetComponent(typeof(UnityEngine.GUITexture));
			//Situo y ajusto BotonLevels
			ImagenBotonLevels.transform.position = UnityEngine.Vector3.zero;
            int Profundidad = 1;
			UnityEngine.Vector3 NuevaPosicion = ImagenBotonLevels.transform.position;
			NuevaPosicion.z = Profundidad;
			ImagenBotonLevels.transform.position = NuevaPosicion;
            // Zero scale makes the texture take its on-screen size from pixelInset alone.
            ImagenBotonLevels.transform.localScale = UnityEngine.Vector3.zero;
            // Standard buttons are about 59% of the screen width. For example, 720 / 1.7 ≈ 423.5
            // pixels.
            float Ancho = UnityEngine.Screen.width / 1.7f;
            // pixelInset is a Rect struct, so each edit reads a copy, changes one field and writes
            // the copy back.
            UnityEngine.Rect Marco = ImagenBotonLevels.guiTexture.pixelInset;
            Marco.width = Ancho;
            ImagenBotonLevels.guiTexture.pixelInset = Marco;
            // Screen.width is an int, so this division truncates: 720 gives 80 and 1000 gives 111.
            // Button height follows the width, not the height.
            float Alto = UnityEngine.Screen.width / 9;
            Marco = ImagenBotonLevels.guiTexture.pixelInset;
            Marco.height = Alto;
            ImagenBotonLevels.guiTexture.pixelInset = Marco;
			// This centers the button horizontally. At width 720, 720/2 − 423.5/2 ≈ 148.2.
			float PosicionX = UnityEngine.Screen.width / 2 - ImagenBotonLevels.guiTexture.pixelInset.width /2;
			Marco = ImagenBotonLevels.guiTexture.pixelInset;
			Marco.x = PosicionX;
			ImagenBotonLevels.guiTexture.pixelInset = Marco;
			// y is the bottom edge, measured up from the screen bottom. At height 1280 the edge
			// sits at 640, so the button spans 640 to 720.
			float PosicionY = UnityEngine.Screen.height * 0.5f;
			Marco = ImagenBotonLevels.guiTexture.pixelInset;
			Marco.y = PosicionY;
			ImagenBotonLevels.guiTexture.pixelInset = Marco;
			//Situo y ajusto botonLevelsElite
			ImagenBotonLevelsElite.transform.position = UnityEngine.Vector3.zero;
			Profundidad = 1;
			UnityEngine.Vector3 NuevaPosicionLevelsElite = ImagenBotonLevelsElite.transform.position;
			NuevaPosicionLevelsElite.z = Profundidad;
			ImagenBotonLevelsElite.transform.position = NuevaPosicionLevelsElite;
			ImagenBotonLevelsElite.transform.localScale = UnityEngine.Vector3.zero;
			Ancho =UnityEngine.Screen.width / 1.7f;
			Marco = ImagenBotonLevelsElite.guiTexture.pixelInset;
			Marco.width = Ancho;
			ImagenBotonLevelsElite.guiTexture.pixelInset = Marco;
			Alto = UnityEngine.Screen.width / 9;
			Marco = ImagenBotonLevelsElite.guiTexture.pixelInset;
			Marco.height = Alto;
			ImagenBotonLevelsElite.guiTexture.pixelInset = Marco;
			PosicionX = UnityEngine.Screen.width / 2 - ImagenBotonLevelsElite.guiTexture.pixelInset.width /2;
			Marco = ImagenBotonLevelsElite.guiTexture.pixelInset;
			Marco.x = PosicionX;
			ImagenBotonLevelsElite.guiTexture.pixelInset = Marco;
			// The buttons are stacked 8% of the screen height apart, at 0.5, 0.42, 0.34, 0.26,
			// 0.18 and 0.1. At height 1280 that is 102.4 pixels per step, which leaves about 22
			// pixels between 80-pixel buttons. When width/9 is larger than 0.08 × height (width
			// above 0.72 × height, as on landscape screens), neighbouring buttons overlap.
			PosicionY = UnityEngine.Screen.height * 0.42f;
			Marco = ImagenBotonLevelsElite.guiTexture.pixelInset;
			Marco.y = PosicionY;
			ImagenBotonLevelsElite.guiTexture.pixelInset = Marco;
			//Situo y ajusto botonScores
			ImagenBotonScores.transform.position = UnityEngine.Vector3.zero;
            Profundidad = 1;
            UnityEngine.Vector3 NuevaPosicionScores = ImagenBotonScores.transform.position;
			NuevaPosicionScores.z = Profundidad;
			ImagenBotonScores.transform.position = NuevaPosicionScores;
            ImagenBotonScores.transform.localScale = UnityEngine.Vector3.zero;
            Ancho = UnityEngine.Screen.width / 1.7f;
			Marco = ImagenBotonScores.guiTexture.pixelInset;
			Marco.width = Ancho;
			ImagenBotonScores.guiTexture.pixelInset = Marco;
            Alto = UnityEngine.Screen.width / 9;
            Marco = ImagenBotonScores.guiTexture.pixelInset;
            Marco.height = Alto;
            ImagenBotonScores.guiTexture.pixelInset = Marco;
			PosicionX = UnityEngine.Screen.width / 2 - ImagenBotonScores.guiTexture.pixelInset.width /2;
			Marco = ImagenBotonScores.guiTexture.pixelInset;
			Marco.x = PosicionX;
			ImagenBotonScores.guiTexture.pixelInset = Marco;
			// The Scores button is the third in the stack. At height 1280 its bottom is at 435.2.
			PosicionY = UnityEngine.Screen.height * 0.34f;
			Marco = ImagenBotonScores.guiTexture.pixelInset;
			Marco.y = PosicionY;
			ImagenBotonScores.guiTexture.pixelInset = Marco;
			//Situo y ajusto botonAbout
			ImagenBotonAbout.transform.position = UnityEngine.Vector3.zero;
            Profundidad = 1;
            UnityEngine.Vector3 NuevaPosicionAbout = ImagenBotonAbout.transform.position;
			NuevaPosicionAbout.z = Profundidad;
			ImagenBotonAbout.transform.position = NuevaPosicionAbout;
            ImagenBotonAbout.transform.localScale = UnityEngine.Vector3.zero;
            Ancho = UnityEngine.Screen.width / 1.7f;
            Marco = ImagenBotonAbout.guiTexture.pixelInset;
            Marco.width = Ancho;
            ImagenBotonAbout.guiTexture.pixelInset = Marco;
            Alto = UnityEngine.Screen.width / 9;
            Marco = ImagenBotonAbout.guiTexture.pixelInset;
            Marco.height = Alto;
            ImagenBotonAbout.guiTexture.pixelInset = Marco;
            PosicionX = UnityEngine.Screen.width / 2 - ImagenBotonAbout.guiTexture.pixelInset.width /2;
            Marco = ImagenBotonAbout.guiTexture.pixelInset;
            Marco.x = PosicionX;
            ImagenBotonAbout.guiTexture.pixelInset = Marco;
            PosicionY = UnityEngine.Screen.height * 0.26f;
            Marco = ImagenBotonAbout.guiTexture.pixelInset;
            Marco.y = PosicionY;
            ImagenBotonAbout.guiTexture.pixelInset = Marco;
            //Situo y ajusto BotonMasJuegosWELRORIA
            ImagenBotonMasJuegosWELRORIA.transform.position = UnityEngine.Vector3.zero;
			Profundidad = 1;
			UnityEngine.Vector3 NuevaPosicionMasJuegosWELRORIA = ImagenBotonMasJuegosWELRORIA.transform.position;
			NuevaPosicionMasJuegosWELRORIA.z = Profundidad;
            ImagenBotonMasJuegosWELRORIA.transform.position = NuevaPosicionMasJuegosWELRORIA;
            ImagenBotonMasJuegosWELRORIA.transform.localScale = UnityEngine.Vector3.zero;
            // This button is a square a quarter of the screen width, using integer division: width
            // 720 gives 180.
            Ancho = UnityEngine.Screen.width / 4;
			Marco = ImagenBotonMasJuegosWELRORIA.guiTexture.pixelInset;
			Marco.width = Ancho;
			ImagenBotonMasJuegosWELRORIA.guiTexture.pixelInset = Marco;
			Alto = UnityEngine.Screen.width / 4;
			Marco = ImagenBotonMasJuegosWELRORIA.guiTexture.pixelInset;
			Marco.height = Alto;
			ImagenBotonMasJuegosWELRORIA.guiTexture.pixelInset = Marco;
			// With x at 0 and y at height minus size, the square sits in the top-left corner. At
			// 720×1280 it covers x 0–180 and y 1100–1280.
			PosicionX = 0;
			Marco = ImagenBotonMasJuegosWELRORIA.guiTexture.pixelInset;
			Marco.x = PosicionX;
			ImagenBotonMasJuegosWELRORIA.guiTexture.pixelInset = Marco;
			PosicionY = UnityEngine.Screen.height - ImagenBotonMasJuegosWELRORIA.guiTexture.pixelInset.height;
			Marco = ImagenBotonMasJuegosWELRORIA.guiTexture.pixelInset;
			Marco.y = PosicionY;
			ImagenBotonMasJuegosWELRORIA.guiTexture.pixelInset = Marco;
			//Situo y ajusto botonMasJuegos
			ImagenBotonMasJuegos.transform.position = UnityEngine.Vector3.zero;
            Profundidad = 1;
            UnityEngine.Vector3 NuevaPosicionMasJuegos = ImagenBotonMasJuegos.transform.position;
			NuevaPosicionMasJuegos.z = Profundidad;
			ImagenBotonMasJuegos.transform.position = NuevaPosicionMasJuegos;
            ImagenBotonMasJuegos.transform.localScale = UnityEngine.Vector3.zero;
            // The More Games button uses the shared button width and height. Its slot at 0.18 puts
            // it between About and exit.
            Ancho = UnityEngine.Screen.width / 1.7f;
			Marco = ImagenBotonMasJuegos.guiTexture.pixelInset;
			Marco.width = Ancho;
			ImagenBotonMasJuegos.guiTexture.pixelInset = Marco;
            Alto = UnityEngine.Screen.width / 9;
			Marco = ImagenBotonMasJuegos.guiTexture.pixelInset;
			Marco.height = Alto;
			ImagenBotonMasJuegos.guiTexture.pixelInset = Marco;
			PosicionX = UnityEngine.Screen.width / 2 - ImagenBotonMasJuegos.guiTexture.pixelInset.width /2;
			Marco = ImagenBotonMasJuegos.guiTexture.pixelInset;
			Marco.x = PosicionX;
			ImagenBotonMasJuegos.guiTexture.pixelInset = Marco;
			PosicionY = UnityEngine.Screen.height * 0.18f;
			Marco = ImagenBotonMasJuegos.guiTexture.pixelInset;
			Marco.y = PosicionY;
			ImagenBotonMasJuegos.guiTexture.pixelInset = Marco;
			//Situo y ajusto botonSalir
			ImagenBotonSalir.transform.position = UnityEngine.Vector3.zero;
            Profundidad = 1;
            UnityEngine.Vector3 NuevaPosicionSalir = ImagenBotonSalir.transform.position;
			NuevaPosicionSalir.z = Profundidad;
			ImagenBotonSalir.transform.position = NuevaPosicionSalir;
            ImagenBotonSalir.transform.localScale = UnityEngine.Vector3.zero;
            Ancho = UnityEngine.Screen.width / 1.7f;
            Marco = ImagenBotonSalir.guiTexture.pixelInset;
            Marco.width = Ancho;
            ImagenBotonSalir.guiTexture.pixelInset = Marco;
            Alto = UnityEngine.Screen.width / 9;
            Marco = ImagenBotonSalir.guiTexture.pixelInset;
            Marco.height = Alto;
            ImagenBotonSalir.guiTexture.pixelInset = Marco;
            PosicionX = UnityEngine.Screen.width / 2 - ImagenBotonSalir.guiTexture.pixelInset.width /2;
            Marco = ImagenBotonSalir.guiTexture.pixelInset;
            Marco.x = PosicionX;
            ImagenBotonSalir.guiTexture.pixelInset = Marco;
            // Exit is the lowest button. At height 1280 its bottom edge is at 128.
            PosicionY = UnityEngine.Screen.height * 0.1f;
            Marco = ImagenBotonSalir.guiTexture.pixelInset;
            Marco.y = PosicionY;
            ImagenBotonSalir.guiTexture.pixelInset = Marco;
			//Situo y ajusto Cabecera
			CabeceraTextura.transform.position = UnityEngine.Vector3.zero;
            Profundidad = 0;
            UnityEngine.Vector3 NuevaPosicionCabecera = CabeceraTextura.transform.position;
			NuevaPosicionCabecera.z = Profundidad;
			CabeceraTextura.transform.position = NuevaPosicionCabecera;
			CabeceraTextura.transform.localScale = UnityEngine.Vector3.zero;
			// The header is a square half the screen width, centered, with its bottom at 60% of
			// the height. At 720×1280 it covers x 180–540 and y 768–1128, just above the top of
			// the Levels button at 720.
			Ancho = UnityEngine.Screen.width * 0.5f;
			Marco = CabeceraTextura.guiTexture.pixelInset;
			Marco.width = Ancho;
			CabeceraTextura.guiTexture.pixelInset = Marco;
			Alto = UnityEngine.Screen.width * 0.5f;
			Marco = CabeceraTextura.guiTexture.pixelInset;
			Marco.height = Alto;
			CabeceraTextura.guiTexture.pixelInset = Marco;
			PosicionX = UnityEngine.Screen.width / 2 - CabeceraTextura.guiTexture.pixelInset.width /2;
			Marco = CabeceraTextura.guiTexture.pixelInset;
			Marco.x = PosicionX;
			CabeceraTextura.guiTexture.pixelInset = Marco;
			PosicionY = UnityEngine.Screen.height * 0.6f;
			Marco = CabeceraTextura.guiTexture.pixelInset;
			Marco.y = PosicionY;
			CabeceraTextura.guiTexture.pixelInset = Marco;
			//Situo y ajusto BotonFondo
			FondoTextura.transform.position = UnityEngine.Vector3.zero;
            // A z of -1 keeps the background behind both the header and the buttons.
            Profundidad = -1;
            UnityEngine.Vector3 NuevaPosicionFondo = FondoTextura.transform.position;
			NuevaPosicionFondo.z = Profundidad;
			FondoTextura.transform.position = NuevaPosicionFondo;
			FondoTextura.transform.localScale = UnityEngine.Vector3.zero;
            // The background is 80% of the screen width: 576 pixels at width 720.
            Ancho = UnityEngine.Screen.width * 0.8f;
			Marco = FondoTextura.guiTexture.pixelInset;
			Marco.width = Ancho;
			FondoTextura.guiTexture.pixelInset = Marco;
			// The height comes from the width already written to pixelInset: 576 × 1.7 = 979.2 at
			// width 720. On a 1280-tall screen it therefore stops short of the top.
			Alto = FondoTextura.guiTexture.pixelInset.width * 1.7f;
			Marco = FondoTextura.guiTexture.pixelInset;
			Marco.height = Alto;
			FondoTextura.guiTexture.pixelInset = Marco;
			PosicionX = UnityEngine.Screen.width / 2 - FondoTextura.guiTexture.pixelInset.width /2;
			Marco = FondoTextura.guiTexture.pixelInset;
			Marco.x = PosicionX;
			FondoTextura.guiTexture.pixelInset = Marco;
			// The background is anchored to the bottom edge of the screen, so any gap shows at the
			// top.
			PosicionY = 0;
			Marco = FondoTextura.guiTexture.pixelInset;
			Marco.y = PosicionY;
			FondoTextura.guiTexture.pixelInset = Marco;
        }
    }
