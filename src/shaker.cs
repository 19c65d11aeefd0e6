/*
 * Trigger that the player bumps again and again. From the second hit on, it shakes the camera,
 * plays a sound and lowers rightT by 0.15. The third hit shows text 8, and the tenth drops rightT
 * and shows text 9.
 */
using UnityEngine;

public class shaker : MonoBehaviour
{
	public int i;
	bool shake;
	float speed = 0.025f;
	Vector3 vec = new Vector3 (0, 0, -10);
	public int raz;

	bool tch;
	public GameObject rightT;
	// Use this for initialization
	void Start ()
	{
		i = 0;
		raz = 0;
	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		// tch allows only one trigger per frame and is cleared in Update.
		if (tch) {
			return;
		}
		tch = true;
		if (other.tag == "Player" && i < 10) {
			if (i > 0) {
				shake = true;
				roomScr.instance.playSound (1);
				Vector3 pos = this.rightT.transform.position;
				pos.y -= 0.15f;
				this.rightT.transform.position = pos;
			}
			i++;
			if (i == 3) {
				room1Scr.instance.setText (LocScr.getText (8));
			}
			if (i == 10) {
				this.rightT.GetComponent<rightT> ().fallNow ();
				room1Scr.instance.setText (LocScr.getText (9));
			}
		}
	}

	void Update ()
	{
		if (tch) {
			tch = false;
		}
		if (shake) {
			vec.y += speed;
			// Camera y swings between about -0.05 and 0.07; after 4 reversals, once it is near 0,
			// the shake stops and y resets. The camera sits at x 0, z -10.
			if (vec.y > 0.07f || vec.y < -0.05f) {
				raz++;
				speed = -speed;
				vec.y += speed;
			}
			if (raz >= 4 && vec.y >= -0.03f && vec.y <= 0.03f) {
				raz = 0;
				shake = false;
				vec.y = 0f;
			}
			roomCamera.instance.transform.position = vec;
		}
	}
}
