using UnityEngine;

public class CrearBolas : MonoBehaviour
{

		public GameObject Bola;

		public static int NumeroDeBolas;

		void Awake ()
		{
				// The balls must be created before the count, so the tag search finds the new
				// instances.
				CrearBolitas ();
				GameObject [] Bolas = null;
				Bolas = GameObject.FindGameObjectsWithTag ("Bola");
				NumeroDeBolas = Bolas.Length;
		}

		public void CrearBolitas ()
		{
		
				MeshRenderer Cubo;
	
				GameObject[] Objetivo1;
				Objetivo1 = GameObject.FindGameObjectsWithTag ("PuntoMatriz");

				int i = 0;
				foreach (GameObject Objetivo in Objetivo1) {
						Cubo = (MeshRenderer)Objetivo.GetComponent ("MeshRenderer");
						// The marker renderer is hidden, but the marker stays as a spawn point.
						Cubo.enabled = false;

						GameObject t;
			
						// Each ball spawns 2 units above its marker, as a child of this object.
						t = (GameObject)Object.Instantiate (Bola, 
				             new Vector3 (Objetivo1 [i].transform.position.x, 
							Objetivo1 [i].transform.position.y + 2, 
							Objetivo1 [i].transform.position.z), 
				             Quaternion.identity);

			
						t.transform.parent = transform;
						i++;
				}
	
		}
}
