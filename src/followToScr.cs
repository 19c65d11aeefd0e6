/*
 * Keeps this object at the target's position shifted by glitch. It sets this on Awake, on every
 * enable and every frame, so a reactivated object starts in place.
 */
using UnityEngine;

public class followToScr : MonoBehaviour
{
	public GameObject target;
	public Vector2 glitch;
	Transform tr;
	Vector3 vec;
	void Awake ()
	{
		tr = transform;
		vec = target.transform.position;
		vec.x += glitch.x;
		vec.y += glitch.y;
		tr.position = vec;
	}
	void OnEnable ()
	{
		vec = target.transform.position;
		vec.x += glitch.x;
		vec.y += glitch.y;
		tr.position = vec;
	}

	void Update ()
	{
		vec = target.transform.position;
		vec.x += glitch.x;
		vec.y += glitch.y;
		tr.position = vec;
	}
}
