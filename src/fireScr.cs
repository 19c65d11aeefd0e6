/*
 * Sets the fire sound's volume from the player's distance to the nearer of this object and go:
 * full at 0 and silent from 4 units, so 1 unit gives 0.75.
 */
using UnityEngine;

public class fireScr : MonoBehaviour
{
	float distance;
	float goDistance;
	public AudioSource sFire;
	public Transform go;
	void OnMouseDown ()
	{
		// Tapping the fire tells room5scr through touchFire(true).
		room5scr.instance.touchFire (true);
	}

	void OnMouseUp ()
	{
	}


	void Update ()
	{
		distance = MyConst.dist (PlayerScr.instance.tr.position, transform.position);
		goDistance = MyConst.dist (PlayerScr.instance.tr.position, go.transform.position);
		if (distance > goDistance) {
			distance = goDistance;
		}
		// While sound is off, the volume is left as it is.
		if (MyConst.sound == 0) {
			return;
		}
		if (distance > 4) {
			if (sFire.volume != 0) {
				sFire.volume = 0;
			}
		} else {
			sFire.volume = 1f - distance / 4;
		}
	}



}
