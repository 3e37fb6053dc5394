/*
 * Places a cube copy 2.6 units above each object tagged Obstaculo, parented to this object, red
 * when the elite level is loaded and blue otherwise, then enables the CombineChildren component
 * once all cubes are children.
 */
using UnityEngine;

public class CrearCubosObstaculos : MonoBehaviour
{

		public GameObject Cubo_Azul;
		public GameObject Cubo_Rojo;

		void Start ()
		{

				if (VariablesGlobales.LevelEliteCargado == true)
						ColocarCubosObstaculos (Cubo_Rojo);
				else
						ColocarCubosObstaculos (Cubo_Azul);


				// Enabled only after placement, so the placed cubes are already children when it
				// starts working.
				CombineChildren CombinarHijos = (CombineChildren)GetComponent ("CombineChildren");
				CombinarHijos.enabled = true;


		}

		public void ColocarCubosObstaculos (GameObject Cubo)
		{
		
				MeshRenderer MallaObjetivo;
	
				GameObject[] Objetivos;
				Objetivos = GameObject.FindGameObjectsWithTag ("Obstaculo");
	
				foreach (GameObject Objetivo in Objetivos) {
						MallaObjetivo = (MeshRenderer)Objetivo.GetComponent ("MeshRenderer");
						// Only the marker's mesh is hidden; the object stays, keeping its tag and
						// position.
						MallaObjetivo.enabled = false;
			
						GameObject Instancia;
			

						Instancia = (GameObject)Object.Instantiate (Cubo, 
				             new Vector3 (Objetivo.transform.position.x, 
							Objetivo.transform.position.y + 2.6f, 
							Objetivo.transform.position.z), 
				             Quaternion.identity);

			
						Instancia.transform.parent = transform;
				}
	
		}
}
