/*
 * Drives the player with an on-screen joystick found by name in Awake, which also sizes and places
 * its texture. Start moves the player to PlayerSpawn if that object exists. Each Update turns the
 * player to one of four axis directions taken from the stick, moves it forward, applies gravity
 * when airborne and tells the animation which clip to play. OnEndGame disables the stick and stops
 * updates.
 */
using UnityEngine;
[RequireComponent (typeof(CharacterController))]
public class MoverPlayerJoystick : MonoBehaviour
{
		private GameObject ControlTouch;
		private GUITexture ImagenControlTouch;
		private Joystick ScriptJoystickControlTouch;

		public float forwardSpeed = 4;
		float gravedad = 10f;

		Transform thisTransform;
		CharacterController character;

		void Awake ()
		{
				ControlTouch = GameObject.Find ("ControlTouch");
				ScriptJoystickControlTouch = (Joystick)ControlTouch.GetComponent (typeof(Joystick));
				ImagenControlTouch = (GUITexture)ControlTouch.GetComponent (typeof(GUITexture));
				SituarControles ();
		}

		void Start ()
		{
				thisTransform = (Transform)GetComponent (typeof(Transform));
				character = (CharacterController)GetComponent (typeof(CharacterController));
				GameObject SpawnInicial = GameObject.Find ("PlayerSpawn");
				if (SpawnInicial)
						thisTransform.position = SpawnInicial.transform.position;
		}

		void OnEndGame ()
		{
				ScriptJoystickControlTouch.Disable ();
				enabled = false;
		}

		void Update ()
		{
				Vector3 relativePosition = thisTransform.TransformDirection (new Vector3 (ScriptJoystickControlTouch.position.x, 0, ScriptJoystickControlTouch.position.y));

				relativePosition.y = 0;
				relativePosition.Normalize ();
				Quaternion Rotacion;

				Vector2 absJoyPos = new Vector2 (Mathf.Abs (ScriptJoystickControlTouch.position.x), Mathf.Abs (ScriptJoystickControlTouch.position.y));
				// The larger stick axis wins and a tie picks forward or back, so (0.5, 0.5) faces
				// forward; a centred stick keeps the current facing.
				if (absJoyPos.y >= absJoyPos.x) {

						if (ScriptJoystickControlTouch.position.y > 0) {
								Rotacion = Quaternion.LookRotation (Vector3.forward);
								transform.rotation = Rotacion;
						}
			
						else if (ScriptJoystickControlTouch.position.y < 0) {
								Rotacion = Quaternion.LookRotation (-Vector3.forward);
								transform.rotation = Rotacion;
						}
				} else if (absJoyPos.x > absJoyPos.y) {


						// Personaje hacia la derecha
						if (ScriptJoystickControlTouch.position.x > 0) {
								Rotacion = Quaternion.LookRotation (Vector3.right);
								transform.rotation = Rotacion;
						}

						// Personaje hacia la izquierda
						else if (ScriptJoystickControlTouch.position.x < 0) {
								Rotacion = Quaternion.LookRotation (Vector3.left);
							transform.rotation = Rotacion;	

						}


				} 

				EstadoAnimacion ();

				// Stick deflection does not change speed: the player moves along its facing at
				// forwardSpeed.
				relativePosition = transform.forward * forwardSpeed * Time.deltaTime;
				character.Move (relativePosition);
				// Gravity is a fixed step of 10 units per second, not an accelerating fall.
				if (!character.isGrounded)
						character.Move (transform.up * -gravedad * Time.deltaTime);
		}

		void EstadoAnimacion ()
		{
				Vector3 characterVelocity = character.velocity;
				characterVelocity.y = 0;

				// Vertical velocity is dropped so falling alone does not count as walking;
				// AIAnimation receives 0 or 1.
				if (characterVelocity.magnitude < 0.1f) {
						SendMessage ("SetSpeed", 0);
				} else {
						SendMessage ("SetSpeed", 1f);
				}
		}

		void FaceMovementDirection ()
		{
				Vector3 characterVelocity = character.velocity;
				characterVelocity.y = 0;

				if (characterVelocity.magnitude > 0.1f)
						thisTransform.forward = characterVelocity.normalized;
		}

		public void SituarControles ()
		{
				ImagenControlTouch.transform.position = Vector3.zero;
				ImagenControlTouch.transform.localScale = Vector3.zero;

				// Screen width over 2.3 gives the diameter, 400 px on a 920-wide screen; the
				// height then copies the width.
				float GrosorEsferaControl = Screen.width / 2.3f;
				// Rect is a struct, so each edit is made on a copy and written back.
				Rect Marco = ImagenControlTouch.guiTexture.pixelInset;
				Marco.width = GrosorEsferaControl;
				ImagenControlTouch.guiTexture.pixelInset = Marco;
				Marco = ImagenControlTouch.guiTexture.pixelInset;
				Marco.height = ImagenControlTouch.guiTexture.pixelInset.width;
				ImagenControlTouch.guiTexture.pixelInset = Marco;

				// Integer division turns 920 / 30 into 30, and y copies x so both edges get the
				// same margin.
				float PosX = Screen.width / 30;
				Marco = ImagenControlTouch.guiTexture.pixelInset;
				Marco.x = PosX;
				ImagenControlTouch.guiTexture.pixelInset = Marco;
				Marco = ImagenControlTouch.guiTexture.pixelInset;
				Marco.y = ImagenControlTouch.guiTexture.pixelInset.x;
				ImagenControlTouch.guiTexture.pixelInset = Marco;

		}
	
}
