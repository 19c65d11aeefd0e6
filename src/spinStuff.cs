/*
 * Rocks the object about z between min and max: each physics step adds speed to the z angle and
 * reverses speed at a bound. eulerAngles.z reads back in 0 to 360, so the bounds are compared in
 * that range.
 */
using UnityEngine;

public class spinStuff : MonoBehaviour {

	public float min;
	public float max;
	public float speed;

	private Vector3 vec;
	Transform tr;

	void Start () {
		tr=transform;
	}

	void FixedUpdate () {
		if (speed<0){
			if (tr.rotation.eulerAngles.z>min){
				tr.rotation=Quaternion.Euler(0,0,
		                                           tr.rotation.eulerAngles.z+speed);
			}
			else {
				speed=-speed;
			}
		}
		else {
			if (tr.rotation.eulerAngles.z<max){
				tr.rotation=Quaternion.Euler(0,0,
		                                           tr.rotation.eulerAngles.z+speed);

			}
			else {
				speed=-speed;
			}
		}
	}
}
