/*
 * Sets the player's constant force and facing from tilt: past 0.7 left or right gives a
 * sideways-and-up force, y below -0.7 clears the force, and anything in between changes nothing.
 */
using UnityEngine;

public class gravRoom : MonoBehaviour
{
	Vector3 vec;
	void Start ()
	{
		
	}
	
	void Update ()
	{
		vec = Input.acceleration;
		if (vec.x < -0.7f) {
			PlayerScr.instance.cf.force = new Vector2 (-9.81f, 9.81f);
			PlayerScr.instance.turnTo (1);
		} else if (vec.y < -0.7f) {
			PlayerScr.instance.cf.force = new Vector2 (0f, 0f);
			PlayerScr.instance.turnTo (0);
		} else if (vec.x > 0.7f) {
			PlayerScr.instance.cf.force = new Vector2 (9.81f, 9.81f);
			PlayerScr.instance.turnTo (2);
		}
	}
}
