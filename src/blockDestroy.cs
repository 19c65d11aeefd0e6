/*
 * Counts collisions with objects tagged "super" and shows damage stages: hit 1 shows p1, hit 3
 * adds p2, hit 5 adds p3 and hit 7 hides the block.
 */
using UnityEngine;

public class blockDestroy : MonoBehaviour
{
	public GameObject p1;
	public GameObject p2;
	public GameObject p3;
	int i;
	
	void OnCollisionEnter2D (Collision2D coll)
	{
		if (coll.gameObject.tag == "super") {
			// Even-numbered hits are only counted and change nothing visible.
			i++;
			if (i== 1) {
				roomScr.instance.playSound (10);
				p1.SetActive (true);
			} else if (i == 3) {
				roomScr.instance.playSound (10);
				p1.SetActive (true);
				p2.SetActive (true);
			} else if (i == 5) {
				roomScr.instance.playSound (10);
				p1.SetActive (true);
				p2.SetActive (true);
				p3.SetActive (true);
			} else if (i == 7) {
				roomScr.instance.playSound (10);
				gameObject.SetActive (false);
			}
		}
	}
}
