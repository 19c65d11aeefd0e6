/*
 * In state 1 and from progress 10, when this body falls faster than 0.4 while above y -4 and the
 * girl is past x 84, it shows obj and freezes the girl by zeroing her velocity and gravity.
 */
using UnityEngine;

public class showIf : MonoBehaviour
{
	public GameObject obj;
	Rigidbody2D rb;
	bool flag;
	public int state = 1;
	// Use this for initialization
	void Start ()
	{
		rb = GetComponent<Rigidbody2D> (); 
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (state == 1) {
			if (roomScr.progress < 10) {
				return;
			}
			if (rb.velocity.y < -0.4f) {
				Vector3 vc = girlScr.instance.transform.position;
				if (vc.x > 84 && !obj.active) {
					if (transform.position.y > -4) {
						flag = true;
						obj.SetActive (true);
						girlScr.instance.rb.velocity = new Vector2 (0, 0);
						girlScr.instance.rb.gravityScale = 0;
					}
				}
			}
		}
	}
}
