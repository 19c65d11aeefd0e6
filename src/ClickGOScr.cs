/*
 * Logs mouse press, drag and release events on this object to the console.
 */
using UnityEngine;

public class ClickGOScr : MonoBehaviour {

	void Start () {}

	void OnMouseDown(){
		print ("OnMouseDown");
	}

	void OnMouseDrag(){
		print ("OnMouseDrag");
	}

	void OnMouseUp(){
		print ("OnMouseUp");
	}

	void Update () {}
}
