/*
 * tch is true from a mouse press on this object's collider until the release.
 */
using UnityEngine;

public class isTouch : MonoBehaviour
{
    public bool tch;


	// Use this for initialization
	void Start () {
		
	}
	void OnMouseDown () {
        tch = true;
    }
    void OnMouseUp () {
        tch = false;

    }
}
