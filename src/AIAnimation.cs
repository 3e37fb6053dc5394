/*
 * Loops a walk or idle clip, chosen by the speed that SetSpeed receives.
 */
using UnityEngine;

public class AIAnimation : MonoBehaviour
{
	
	public float minimumRunSpeed = 1.0f;
	
	void Start ()
	{
		animation.wrapMode = WrapMode.Loop;
		animation ["Caminar"].layer = -1;
		animation ["Parado"].layer = -1;
		animation ["Caminar"].speed = 1.5f;
		animation.Stop ();
	}
	
	void SetSpeed (float speed)
	{
		
		// Both positive branches play the walk clip; only zero or negative speed plays the idle
		// one.
		if (speed > minimumRunSpeed)
				animation.CrossFade ("Caminar");
		else if (speed > 0)
				animation.CrossFade ("Caminar");
		else
				animation.CrossFade ("Parado");
		
		
	}
}
