/*
 * Lets the player drag a lift up and down. While dragging, velocity is ±3 toward the finger's
 * height and zero within 0.15 units. Movement past the local limits in minMaxY (x is the minimum,
 * y the maximum) is blocked, and releasing stops the lift.
 */
using UnityEngine;

public class liftScr2 : MonoBehaviour
{
	Vector2 speed = new Vector2 (0, 0);
	public Vector2 minMaxY;
	float maxSpeed = 3;
	Transform tr;
	Rigidbody2D rb;
	Vector3 vec;
	void Start ()
	{
		tr = transform;
		rb = GetComponent<Rigidbody2D> ();
	}

	void OnMouseDown ()
	{
	}

	void OnMouseDrag ()
	{
		vec = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		if (Mathf.Abs (tr.position.y - vec.y) < 0.15f) {
			speed.y = 0;
			return;
		}
		if (vec.y > tr.position.y) {
			speed.y = maxSpeed;
		} else if (vec.y < tr.position.y) {
			speed.y = -maxSpeed;
		} else {
			speed.y = 0;
		}
		if (tr.localPosition.y < minMaxY.x && speed.y < 0) {
			speed.y = 0;
		}
		if (tr.localPosition.y > minMaxY.y && speed.y > 0) {
			speed.y = 0;
		}
	}
	
	void OnMouseUp ()
	{
		speed.y = 0;
	}
	void Update ()
	{
		// Writing the velocity every frame holds the body at exactly the drag speed.
		rb.velocity = speed;
	}
}
