/*
 * Hold-to-open button: pressing enlarges it and calls doStuff on door, and releasing or dragging
 * off shrinks it and calls undoStuff.
 */
using UnityEngine;

public class lastButton : MonoBehaviour
{
	public btnDo door;
	bool exit = true;
	void Start ()
	{
	}

	void OnMouseDown ()
	{
		exit = false;
		transform.localScale = new Vector3 (1.2f, 1.2f, 1);
		door.doStuff ();
	}

	void OnMouseExit ()
	{
		if (exit) return;
		exit = true;
		transform.localScale = new Vector3 (1, 1, 1);
		door.undoStuff ();
	}

	void OnMouseUp ()
	{
		// exit prevents a second undoStuff after the pointer has already left.
		if (!exit) {
			exit = true;
			transform.localScale = new Vector3 (1, 1, 1);
			door.undoStuff ();
		}
	}
}
