/*
 * Destroys this object 7 seconds after it starts.
 */
using UnityEngine;

public class platform2scr : MonoBehaviour
{
	float startTime;
	void Start ()
	{
		startTime = Time.time;
	}

	void Update ()
	{
		if (Time.time - startTime > 7) {
			Destroy (gameObject);
		}
	}
}
