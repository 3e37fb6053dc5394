/*
 * When the player enters its trigger, a ball lowers the remaining count, adds 10 points, messages
 * the audio clone and destroys itself.
 */
using UnityEngine;

public class EstadoBola : MonoBehaviour
{
	
		void OnTriggerEnter (Collider other)
		{

				if (other.gameObject.tag == "Player") {	

						CrearBolas.NumeroDeBolas--;

						VariablesGlobales.SCORE += 10;		

						GameObject ObjetoAudio;
						ObjetoAudio = GameObject.Find ("Audio(Clone)");
						ObjetoAudio.SendMessage ("ActivarAudio");

						Object.Destroy (gameObject);
				
				}
		}
}
