using UnityEngine;

//Script que se encarga de colocar en el mismo punto el prefab de los botones Hard
//En todos los niveles
public class ManejadorBotonesHard : MonoBehaviour 
{
	/// <summary>
	/// This keeps one persistent copy. If another object tagged "BotonesHard" already exists, this
	/// one is destroyed.
	/// </summary>
	public void Start()
	{
		//Conseguimos devolver un array de los elementos que comportan la tag "BotonesHard"
		//En el caso de que haya mas de uno, se destruye el actual

		GameObject[] CogerBotonesHard = GameObject.FindGameObjectsWithTag("BotonesHard");

		// The count includes this object, so a value above 1 means a duplicate.
		if (CogerBotonesHard.Length > 1)
		{
			// Destroy takes effect at the end of the frame, so the DontDestroyOnLoad call below
			// still runs on the doomed object.
			Destroy (gameObject);
		}
	
		//Se indica que el objeto actual se conserve al cambiar de escena
		DontDestroyOnLoad(gameObject);
	}
	
	/// <summary>
	/// GetKeyDown is true only on the frame a key goes down, so a held key requests the menu scene
	/// once.
	/// </summary>
	public void Update()
	{
		//Comprobaciones de botones de menú y de botón back para volver a pantalla principal
		if(Input.GetKeyDown(KeyCode.Menu) || Input.GetKeyDown(KeyCode.Home))
				Application.LoadLevel("PantallaMenuInicio");
			else
		if(Input.GetKeyDown(KeyCode.Escape))
				Application.LoadLevel("PantallaMenuInicio");

	}
	
	//Método Main siempre en los scripts
	public static void Main(){}
}
