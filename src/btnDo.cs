/*
 * Sends a button's press and release to a door2scr on the same object when doId is 1; other ids do
 * nothing.
 */
using UnityEngine;

public class btnDo : MonoBehaviour
{
	public int doId;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	public void doStuff ()
	{
		if (doId == 1) {
			GetComponent<door2scr> ().goUp ();
		}
	}
	public void undoStuff ()
	{
		if (doId == 1) {
			GetComponent<door2scr> ().goDown ();
		}
	}
}
