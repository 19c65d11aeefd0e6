/*
 * Runs an opening sequence: on enable it shows a first text, hides the room's platforms, zeroes
 * player gravity and shows a black overlay, then nextText swaps texts two seconds later. Once
 * isStart is set, Update fades the overlay out and reports progress to roomScr.
 */
using UnityEngine;

public class part1scr : MonoBehaviour {
	public GameObject black;
	public GameObject text;
	SpriteRenderer sr;
	public bool isStart;
	float alp = 1f;
	public static part1scr instance;

	void OnEnable() {
		room1Scr.instance.setText(LocScr.getText(99));
		// Invoke finds nextText by name, so renaming that method silently stops it.
		Invoke("nextText",2f);
		text.GetComponent<MeshRenderer>().sortingOrder = 50;

		text.transform.position = LocScr.startPos;
		black.SetActive(true);
		RoomUI.instance.setMode(0);

		room1Scr.instance.plats.SetActive(false);

		PlayerScr.instance.rb.gravityScale = 0f;
	}

	public void nextText() {
		room1Scr.instance.setText(LocScr.getText(1));
		text.SetActive(true);
		text.GetComponent<TextMesh>().text = LocScr.getText(0);
	}

	void Awake() {
	
		instance = this;

		sr = black.GetComponent<SpriteRenderer>();
	}
	
	void Start () {
	
	}

	public void destroiText() {
		Destroy(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		if (isStart==true) {
			// From alpha 1 at 0.02 per frame, the fade lasts about 50 frames.
			alp-=0.02f;
			if (alp>0) {
				sr.color = new Color(0f,0f,0f,alp);

			}
			else {
				isStart = false;
				black.SetActive(false);
				roomScr.instance.didProgress();
			}
		}
	}
}
