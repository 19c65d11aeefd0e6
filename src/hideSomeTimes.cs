/*
 * Once the player is at x 8 or beyond, hides this mesh while progress is below 7 and shows it
 * above 7; at exactly 7 it stays as it is.
 */
using UnityEngine;

public class hideSomeTimes : MonoBehaviour
{
	MeshRenderer mr;
	void Awake ()
	{
		mr = GetComponent<MeshRenderer> ();
	}
	void Update ()
	{
		if (PlayerScr.instance.tr.position.x < 8) {
			return;
		}
		if (roomScr.progress < 7 && mr.enabled) {
			mr.enabled = false;
		}
		if (roomScr.progress > 7 && !mr.enabled) {
			mr.enabled = true;
		}
	}
}
