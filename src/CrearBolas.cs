/*
 * Hides each object tagged PuntoMatriz and puts a Bola copy two units above it, parented here,
 * then stores the count of objects tagged Bola in the static NumeroDeBolas, which EstadoBola
 * lowers as balls are collected.
 */
using UnityEngine;

public class CrearBolas : MonoBehaviour
{

		public GameObject Bola;

		public static int NumeroDeBolas;

		void Awake ()
		{
				CrearBolitas ();
				// Counted after CrearBolitas, so any new copies tagged Bola are included.
				GameObject [] Bolas = GameObject.FindGameObjectsWithTag ("Bola");
				NumeroDeBolas = Bolas.Length;
		}

		public void CrearBolitas ()
		{
		
				MeshRenderer MallaObjetivo;
	
				GameObject[] Objetivos;
				Objetivos = GameObject.FindGameObjectsWithTag ("PuntoMatriz");

				foreach (GameObject Objetivo in Objetivos) {
						MallaObjetivo = (MeshRenderer)Objetivo.GetComponent ("MeshRenderer");
						MallaObjetivo.enabled = false;

						GameObject Instancia;
			
						Instancia = (GameObject)Object.Instantiate (Bola, 
				             new Vector3 (Objetivo.transform.position.x, 
							Objetivo.transform.position.y + 2, 
							Objetivo.transform.position.z), 
				             Quaternion.identity);

			
						Instancia.transform.parent = transform;
				}
	
		}
}
