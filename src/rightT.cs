/*
 * Right arrow that drops into reach after fallNow and can then be dragged. Within 0.6 units of the
 * left button, it hides, shows that button and advances progress.
 */
using UnityEngine;

public class rightT : MonoBehaviour
{

	Vector3 fin;

	public bool fall; 
	bool can;
	Vector3 v;

	public bool ist = true;
	void Start ()
	{
		fin = RoomUI.instance.b_left.transform.position;
		fin = roomCamera.instance.cam.ScreenToWorldPoint (fin);
	}
	
	void OnMouseDown ()
	{
		if (!can) {
			return;
		}
		if (ist) {
			// On the first grab, the collider becomes a trigger so the dragged arrow stops
			// colliding, and the arrow is drawn above other sprites.
			GetComponent<BoxCollider2D> ().isTrigger = true;
			GetComponent<SpriteRenderer> ().sortingOrder = 15;
			ist = false;
		}
	}
	
	void OnMouseDrag ()
	{
		if (!can) {
			return;
		}
		Vector3 vec = roomCamera.instance.cam.ScreenToWorldPoint (Input.mousePosition);
		vec.z = 0;
		vec.y += 0.3f;
		transform.position = vec;
		if (MyConst.equal (vec, fin, 0.6f)) {
			gameObject.SetActive (false);
			RoomUI.instance.b_left.SetActive (true);
			roomScr.instance.didProgress ();
		}
	}
	
	void OnMouseUp ()
	{
		
	}
	public void fallNow ()
	{
		fall = true;
		v = transform.position;
	}
	void FixedUpdate ()
	{
		
		if (fall) {
			// Drops 0.06 per physics step until y 1.48, then snaps there and allows dragging
			// through can.
			if (v.y > 1.48f) {
				v.y -= 0.06f;
				transform.position = v;
			} else {
				fall = false;
				v.y = 1.48f;
				transform.position = v;
				can = true;
			}
		}
		
	}
}
