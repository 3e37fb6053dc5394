using UnityEngine;

/// <summary>
/// Plays the AudioSource on this object. Whether it loops comes from the source's own settings.
/// </summary>
public class ManejadorAudio : MonoBehaviour 
{
	
	//Método que se encarga de reproducir la música de fondo en bucle
	public void ActivarAudio()
	{
		//Cogemos nuestra referencia AudioSource para poderlo manejar
		AudioSource Origen = (AudioSource) GetComponent(typeof(AudioSource));
		// Calling Play again restarts the clip from the beginning.
		Origen.Play();
	}
	
	//Método main siempre al final de los scripts
	public static void Main(){}
}
