/*
 * While the player is inside this trigger, makes them a child of this object's parent so they move
 * with it, and unparents them on exit.
 */
using UnityEngine;

public class moovePlayerInHere : MonoBehaviour
{
	Transform tr;
	Vector3 vec;
	float dx;
	float lx;
	bool flag;
	void Start ()
	{
		tr = transform;
		vec = transform.position;
		dx = vec.x;
		lx = vec.x;
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.tag == "Player") {
			PlayerScr.instance.tr.parent = transform.parent;
		}
	}
	
	void OnTriggerExit2D (Collider2D other)
	{
		if (other.tag == "Player") {
			PlayerScr.instance.tr.parent = null;
		}
	}
	void OnTriggerStay2D (Collider2D other)
	{
		if (other.tag == "Player") {
			flag = true;
		} else {
			flag = false;
		}
	}

	void Update ()
	{
		// dx is how far x moved since the last frame, as previous minus current.
		dx = lx - tr.position.x;
		lx = tr.position.x;
	}
}
