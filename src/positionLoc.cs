/*
 * On every enable, moves this object to one of the four local positions held by LocScr, chosen by
 * id 1 to 4; other ids leave it where it is.
 */
using UnityEngine;

public class positionLoc : MonoBehaviour
{
	public int id;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	void OnEnable ()
	{
		if (id == 1) {
			transform.localPosition = LocScr.v1;
		}
		if (id == 2) {
			transform.localPosition = LocScr.v2;
		}
		if (id == 3) {
			transform.localPosition = LocScr.v3;
		}
		if (id == 4) {
			transform.localPosition = LocScr.v4;
		}
	}
}
