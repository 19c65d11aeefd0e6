/*
 * Exposes the latest awakened hut through a static reference and switches its box collider between
 * solid (on) and pass-through trigger (off).
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class hutScr : MonoBehaviour {
	public static hutScr instance;
	public bool isEnable;
	public sensorHutScr sensor;
	BoxCollider2D bc;
	Vector3 vec;
	Vector3 vec2;
	Transform tr;
	bool stay;
	float dx;

	void Awake() {
		tr = transform;
		bc = GetComponent<BoxCollider2D>();
		instance = this;
	}
	public void setOn() 
	{
		// Repeat calls while already on change nothing.
		if(isEnable) return;
		isEnable = true;
		bc.isTrigger = false;
	}
	public void setOff() 
	{
		if(!isEnable) return;
		isEnable = false;
		bc.isTrigger = true;
	}

	
	void Start () {
	
	}
	
	
	void Update () {
	
	}

}
