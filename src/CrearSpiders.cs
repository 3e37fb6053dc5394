/*
 * Spawns spiders at this object's position: a staggered first wave on start, then a respawn for
 * each spider whose death flag in GestionPartida is set. The fourth spider appears only when the
 * elite level is loaded. Update starts a new coroutine every frame, and each coroutine clears a
 * flag before waiting, so a single death leads to one respawn.
 */
using UnityEngine;
using System.Collections;

public class CrearSpiders : MonoBehaviour
{

	public GameObject Spider_1;
	public GameObject Spider_2;
	public GameObject Spider_3;
	public GameObject Spider_4;
	


		
	void Start ()
	{



			StartCoroutine (InstanciarSpiderInicioNivel ());
		
	}
	
	void Update ()
	{
		
		
			StartCoroutine (InstanciarSpider ());
		

	}
	
	IEnumerator InstanciarSpider ()
	{
		if (GestionPartida.Numero_Spider_1_Muerta == true) {
			GestionPartida.Numero_Spider_1_Muerta = false;
			// Waits run one after another inside one coroutine, but coroutines started on later
			// frames check the remaining flags meanwhile.
			yield return new WaitForSeconds (3);
			Instantiate (Spider_1, transform.position, transform.rotation);
		}
		
		if (GestionPartida.Numero_Spider_2_Muerta == true) {
			GestionPartida.Numero_Spider_2_Muerta = false;
			yield return new WaitForSeconds (4);
			Instantiate (Spider_2, transform.position, transform.rotation);
		}
		
		if (GestionPartida.Numero_Spider_3_Muerta == true) {
			GestionPartida.Numero_Spider_3_Muerta = false;
			yield return new WaitForSeconds (5);
			Instantiate (Spider_3, transform.position, transform.rotation);
		}
		
		if (VariablesGlobales.LevelEliteCargado == true) {
			if (GestionPartida.Numero_Spider_4_Muerta == true) {
				GestionPartida.Numero_Spider_4_Muerta = false;
				yield return new WaitForSeconds (7);
				Instantiate (Spider_4, transform.position, transform.rotation);
			}
		}
	}
	
	IEnumerator InstanciarSpiderInicioNivel ()
	{
		// First wave timing: spider 1 at 1.5 s, spider 2 at 2.5 s, spider 3 at 3.5 s and, on the
		// elite level, spider 4 at 4.5 s.
		yield return new WaitForSeconds (1.5f);
		Instantiate (Spider_1, transform.position, transform.rotation);
		yield return new WaitForSeconds (1f);
		Instantiate (Spider_2, transform.position, transform.rotation);	
		yield return new WaitForSeconds (1f);
		Instantiate (Spider_3, transform.position, transform.rotation);	
		if (VariablesGlobales.LevelEliteCargado == true) {
			yield return new WaitForSeconds (1f);
			Instantiate (Spider_4, transform.position, transform.rotation);
		}
	}
}
