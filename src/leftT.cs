/*
 * Draggable left arrow in the tutorial. It sits over the resume control until first touched, then
 * follows the finger. When dragged within 0.6 units of the right button, it hides itself, shows
 * that button and advances room progress.
 */
using UnityEngine;

public class leftT : MonoBehaviour
{
	public GameObject resume;

	Vector3 vec;
	Vector3 fin;
	Vector3 vec2;
	public bool can;
	bool ist = true;
	
	void OnEnable ()
	{
	}
	void Start ()
	{
		
		// resume and b_right give screen-space positions, which are turned into world points here.
		vec2 = roomCamera.instance.cam.ScreenToWorldPoint (resume.transform.position);
		vec2.z = 0;
		vec2.y += 0.6f;
		transform.position = vec2;
		
		fin = RoomUI.instance.b_right.transform.position;
		fin = roomCamera.instance.cam.ScreenToWorldPoint (fin);
	}

	void OnMouseDown ()
	{
		// The first touch shows the sprite and text 12; clearing ist stops Update from pinning the
		// arrow to resume.
		if (ist) {
			GetComponent<SpriteRenderer> ().enabled = true;
			ist = false;
			room1Scr.instance.setText (LocScr.getText (12));
		}
	}
	
	void OnMouseDrag ()
	{
		vec = roomCamera.instance.cam.ScreenToWorldPoint (Input.mousePosition);
		vec.z = 0;
		vec.y += 0.2f;
		transform.position = vec;
		// The distance is checked during the drag, so reaching the target finishes the step
		// without a release.
		if (MyConst.equal (vec, fin, 0.6f)) {
			gameObject.SetActive (false);
			RoomUI.instance.b_right.SetActive (true);
			roomScr.instance.didProgress ();
		}
	}
	
	void Update ()
	{
		if (ist) {
			vec2 = roomCamera.instance.cam.ScreenToWorldPoint (resume.transform.position);
			vec2.z = 0;
			transform.position = vec2;
		}
	}
}
