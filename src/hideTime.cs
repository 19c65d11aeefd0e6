/*
 * Turns this object off endTime seconds after each enable and sets the girl's gravity scale back
 * to 1 as it does so.
 */
using UnityEngine;

public class hideTime : MonoBehaviour
{
	float startTime;
	public float endTime = 3f;
	void OnEnable ()
	{
		startTime = Time.time;
	}

	void Update ()
	{
		if (Time.time - startTime > endTime) {
			girlScr.instance.rb.gravityScale = 1;
			gameObject.SetActive (false);
		}
	}

}
