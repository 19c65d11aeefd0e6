/*
 * Runs the ending scene: it marks the story as seen, fades in the he sprite as the girl moves
 * right, and sets both heroes walking once she passes x 10. Its buttons return to scene 0 or open
 * the store page.
 */
using UnityEngine;

public class EndScr : MonoBehaviour
{
	public Transform grl;
	public Rigidbody2D girl;
	public Rigidbody2D boy;
	public SpriteRenderer he;

	Color clr = new Color (1, 1, 1, 0);


	bool flag;
	float pp;
	public AudioSource music;
	// Use this for initialization
	void Start ()
	{
		flag = false;
		// Sets the half-height so the view is always 20 world units wide; for example, a 1080x1920
		// screen gives a size of about 17.8.
		Camera.main.orthographicSize = 10f / Screen.width * Screen.height;
		PlayerPrefs.SetInt ("story", 1);
	}
	void Awake ()
	{
		if (MyConst.music == 0) {
			music.Stop ();
		}
	}
	void FixedUpdate ()
	{
		if (MyConst.music == 1 && music.volume < 1f) {
			// Fades the music in at 0.002 per physics step, which is about 500 steps to full
			// volume.
			music.volume += 0.002f;
		}
	}
	// Update is called once per frame
	void Update ()
	{
		pp = grl.transform.position.x;
		// flag makes the automatic start happen only once.
		if (pp > 10 && !flag) {
			flag = true;
			goHeros ();
		}
		if (clr.a < 1 && pp > -2) {
			// Alpha rises linearly with x: x -2 gives 0, x 9 gives 0.5 and x 20 gives 1.
			clr.a = 1 - (20 - pp) / 22;
			if (clr.a > 1) {
				clr.a = 1;
			}
			he.color = clr;
		}
	}

	public void clickEnd ()
	{
		Application.LoadLevel (0);
	}

	public void clickRate ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.levelgame");
	}

	public void goHeros ()
	{
		girl.velocity = new Vector2 (3.4f, girl.velocity.y);
		boy.velocity = new Vector2 (3.4f, boy.velocity.y);
	}
}
