/*
 * Starts at the player's viewport position, moved 0.02 left and 0.06 up, then drifts upward at
 * 0.05 units per second.
 */
using UnityEngine;

public class GUIPuntuacion : MonoBehaviour
{

		public GUIPuntuacion ()
		{
		}
	
		void Start ()
		{
		
				GameObject Player = GameObject.FindGameObjectWithTag ("Player");
				Vector3 screenPos = Camera.main.WorldToViewportPoint (Player.transform.position);
				float x = screenPos.x - 0.02f;
				Vector3 Posicion = transform.position;
				Posicion.x = x;
				transform.position = Posicion;
				float y = screenPos.y + 0.06f;
				Posicion = transform.position;
				Posicion.y = y;
				transform.position = Posicion;
		}
		
		void Update ()
		{

				// Translate defaults to self space, so the drift follows local up.
				transform.Translate (Vector3.up * 0.05f * Time.deltaTime);
	
		}
}
