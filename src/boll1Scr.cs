/*
 * Pushes this body along the device tilt and turns it to face tr2, but only after room progress
 * passes 12.
 */
using UnityEngine;

public class boll1Scr : MonoBehaviour
{
	Rigidbody2D rb;
	Transform tr;
	public Transform tr2;
	Vector2 pow = new Vector2 (0, 0);
	Vector3 vec;
	float g = 40;
	void Awake ()
	{
		tr = transform;
		rb = GetComponent<Rigidbody2D> ();
	}
	void Start ()
	{
		
	}
	void Update ()
	{
		if (roomScr.progress <= 12) {
			return;
		}
		vec = Input.acceleration;
		pow.y = g * vec.y;
		pow.x = g * vec.x;
		rb.AddForce (pow);
		// 57.29578 turns radians into degrees; subtracting 90 points the sprite's up axis, not its
		// right axis, at tr2.
		tr.rotation = Quaternion.Euler (new Vector3 (0f, 0f, -90 + 57.29578f * Mathf.Atan2 ((tr2.position.y - tr.position.y), (tr2.position.x - tr.position.x))));
	}
}
