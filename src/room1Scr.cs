/*
 * Holds the room's TextMesh and platforms behind a static instance, which the first enabled or
 * awakened copy claims, and sets text immediately or after a delay.
 */
using UnityEngine;

public class room1Scr : MonoBehaviour {
	public GameObject text;
	TextMesh tm;
	public GameObject plats;
	public static room1Scr instance;
	string tft;


	void OnEnable() {
		if(instance==null) {
			instance = this;
		}
	}
	void Awake() {
		if(instance==null) {
			instance = this;
		}

		tm = text.GetComponent<TextMesh>();
	}
	void Start() {
	text.GetComponent<MeshRenderer>().sortingOrder = 8;

	}

	public void setText(string str_for_text) 
	{
		tm.text = str_for_text;
	}
	public void setText(string str_for_text, float tt) 
	{
		// A newer delayed call overwrites tft, so every pending invoke shows the latest string.
		tft = str_for_text;
		Invoke("setText2", tt);
	}
	public void setText2() 
	{
		tm.text = tft;
	}
	void Update() {

	}
}
