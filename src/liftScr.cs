/*
 * Moves this object 0.05 units per physics step, down or up, while tilt y is beyond ±0.1, keeping
 * it between minY and maxY.
 */
using UnityEngine;

public class liftScr : MonoBehaviour
{
	public float maxY;
	public float minY;
	Vector3 vec;
	Vector3 vec2;
	float speed = 0.05f;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	void FixedUpdate ()
	{
		vec = Input.acceleration;
		vec2 = transform.position;
		if (vec.y < -0.1) {
			// A step can overshoot a limit by less than 0.05; the next step in that direction
			// snaps it to the limit.
			if (vec2.y > minY) {
				vec2.y -= speed;
			} else {
				vec2.y = minY;
			}
			transform.position = vec2;
		} else if (vec.y > 0.1) {
			if (vec2.y < maxY) {
				vec2.y += speed;
			} else {
				vec2.y = maxY;
			}
			transform.position = vec2;
		}
	}
}
