/*
 * Tapping this object tells the assigned EndScr to start the heroes walking, the same as goHeros.
 */
using UnityEngine;

public class endTouchHeroScr : MonoBehaviour
{
	public EndScr es;
	void OnMouseDown ()
	{
		es.goHeros ();
	}
	
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
}
