using UnityEngine;

public class CrearCubosObstaculos : MonoBehaviour
{

		public GameObject Cubo_Azul;
		public GameObject Cubo_Rojo;

		void Start ()
		{

				// The elite level uses red cubes and the normal level uses blue ones.
				if (VariablesGlobales.LevelEliteCargado == true)
						ColocarCubosObstaculos (Cubo_Rojo);
				else
						ColocarCubosObstaculos (Cubo_Azul);


				// Combining runs only after all the cubes are parented here, so the new children
				// are included.
				CombineChildren CombinarHijos = (CombineChildren)GetComponent ("CombineChildren");
				CombinarHijos.enabled = true;


		}

		public void ColocarCubosObstaculos (GameObject Cubo)
		{
		
				MeshRenderer CuboMesh;
	
				GameObject[] Objetivo1;
				Objetivo1 = GameObject.FindGameObjectsWithTag ("Obstaculo");
	
				int i = 0;
				foreach (GameObject Objetivo in Objetivo1) {
						CuboMesh = (MeshRenderer)Objetivo.GetComponent ("MeshRenderer");
						CuboMesh.enabled = false;
			
						GameObject t;
			

						// Cubes are raised 2.6 units above their markers.
						t = (GameObject)Object.Instantiate (Cubo, 
				             new Vector3 (Objetivo1 [i].transform.position.x, 
							Objetivo1 [i].transform.position.y + 2.6f, 
							Objetivo1 [i].transform.position.z), 
				             Quaternion.identity);

			
						t.transform.parent = transform;
						i++;
				}
	
		}
}
