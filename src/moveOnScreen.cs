/*
 * Scrolls a UI element horizontally by speed each physics step, wrapping it to the other bound
 * once it passes max when moving right or min when moving left.
 */
using UnityEngine;

public class moveOnScreen : MonoBehaviour {

	public float speed;
	public float min;
	public float max;

	private Vector3 vec;
	private RectTransform rt;

	void Start () {
		rt=GetComponent<RectTransform>();
		vec=rt.localPosition;
	}

	void FixedUpdate () {
		vec.x+=speed;
		if (speed>0){
			if (rt.localPosition.x>max){
				vec.x=min;
			}
		}
		else {
			if (rt.localPosition.x<min){
				vec.x=max;
			}
		}
		rt.localPosition=vec;
	}
}
