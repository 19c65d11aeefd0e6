/*
 * Makes a sprite behave as a button: it grows while pressed and, if released without leaving,
 * plays a click and sets part1scr's isStart.
 */
using UnityEngine;

public class touchThis : MonoBehaviour {
	private bool exit;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown()
	{
		exit = false;
		transform.localScale = new Vector3(1.2f,1.2f,1);
	}
	void OnMouseExit()
	{
		exit= true;
		transform.localScale = new Vector3(1,1,1);
	}
	void OnMouseUp()
	{
		if (!exit){
			transform.localScale = new Vector3(1,1,1);

			roomScr.instance.playSound(0);
			part1scr.instance.isStart = true;
		}
	}

}
