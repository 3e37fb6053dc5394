/*
 * Destroys its game object nTime seconds after start, two unless changed.
 */
using UnityEngine;

public class AutoDestruir : MonoBehaviour
{

		public float nTime;

		public AutoDestruir ()
		{
				nTime = 2;
		}

		void Start ()
		{
				Object.Destroy (gameObject, nTime);
		}
	
}
