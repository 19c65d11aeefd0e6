/*
 * Tap button that grows while held and, when released over itself, plays a sound and enters or
 * leaves the house, depending on id.
 */
using UnityEngine;

public class doItScr : MonoBehaviour
{
	public int id;
	Vector3 vec;
	Transform tr;
	bool isOn;
	
	void Start ()
	{
		tr = transform;
		vec = tr.localScale;
	}
	
	void OnMouseDown ()
	{
		isOn = true;
		tr.localScale = vec * 1.2f;
	}
	
	void OnMouseExit ()
	{
		isOn = false;
		tr.localScale = vec;
	}
	
	void OnMouseUp ()
	{
		// OnMouseExit clears isOn, so releasing after dragging off the button cancels the action.
		if (!isOn) {
			return;
		}
		tr.localScale = vec;
		roomScr.instance.playSound (5);
		isOn = false;
		switch (id) {
		case 0:
			room5scr.instance.enterToHouse ();
			break;
		case 1:
			roomHscr.instance.leaveHouse ();
			break;
		}
			
	}
}
