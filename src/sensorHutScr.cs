/*
 * Tracks whether the object named Girl is inside this trigger and switches the hut on or off every
 * frame. While she is inside and the boy is being controlled, her horizontal velocity is copied
 * from the player so the two move together.
 */
using UnityEngine;

public class sensorHutScr : MonoBehaviour
{
	public bool isHere;
	public bool flag;
	Vector3 v1;
	Vector3 v2;
	float dx;
	void Start ()
	{
		dx = PlayerScr.instance.tr.position.x;
	}  
	void OnEnable ()
	{
	}

	void OnTriggerStay2D (Collider2D other)
	{
		if (other.name == "Girl") {
			flag = true;
		}
	}
	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.name == "Girl" && !isHere) {
			isHere = true;
		}
	}

	void OnTriggerExit2D (Collider2D other)
	{
		if (other.name == "Girl" && isHere) {
			isHere = false;
			flag = false;
		}
	}
	void Update ()
	{
		// flag from OnTriggerStay also counts as presence, so isHere becomes true even without an
		// enter event.
		if (!isHere && flag) {
			isHere = true;
		}
		if (isHere) {
			hutScr.instance.setOn ();
			if (roomScr.instance.isBoy) {
				v1 = girlScr.instance.rb.velocity;
				v1.x = PlayerScr.instance.rb.velocity.x;
				girlScr.instance.rb.velocity = v1;
			}
		} else {
			hutScr.instance.setOff ();
		}
	}
}
