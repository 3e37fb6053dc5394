/*
 * Keeps in a static field the grid point the character controller last touched, starting with the
 * object named 0904.
 */
using UnityEngine;

public class EnviarCuadriculaEnemigos : MonoBehaviour
{
		public static GameObject Cuadricula;

		void Start ()
		{

				Cuadricula = GameObject.Find ("0904");

		}

		void OnControllerColliderHit (ControllerColliderHit hit)
		{
		
				 
				if (hit.gameObject.tag == "PuntoMatriz")
						Cuadricula = hit.gameObject;

		}
}
