using UnityEngine;

public class roomScr : MonoBehaviour
{
	public static roomScr instance;
	public static int progress; // the story stage, 0..35
	public static int nowRoom; // the room the stage is in
	public static bool inHome;

	public AudioSource music;
	public AudioSource[] sounds; // effect sounds by id
	public GameObject[] parts; // the object shown at each stage (may be null)
	public Vector2[] startPos; // the hero's start point at each stage
	public Vector2[] camPos; // the camera's point at each stage
	public Vector2[] girlPos; // the girl's start point at stages 20 to 27
	public GameObject[] floors;
	public GameObject[] switched; // objects switched on (switchAt < 0) or off when the story reaches a stage
	public int[] switchAt;
	public Color myTextColor;
	public bool isBoy = true;
	public Vector2 camVec;

	void Awake()
	{
		instance = this;
		progress = PlayerPrefs.GetInt("progress", 0);
	}

	void Start()
	{
		if (MyConst.music == 0)
			music.Stop();
		// a resumed story: what the stages before it switched, and the super key beside the hero's start
		for (int n = 1; n < progress; n++)
			switchFor(n);
		Vector2 k = startPos[progress < 14 ? progress : 14];
		if (progress > 8)
			superKeyScr.instance.Set(k.x - (progress >= 14 ? 3 : 1.5f), k.y);
		loadlLevel(progress);
		if (progress == 32 || progress == 33) {
			Transform d = roomLscr.instance.lastDoor.transform;
			d.localPosition = new Vector3(d.localPosition.x, 3, d.localPosition.z);
		}
	}

	public void playSound(int id)
	{
		if (MyConst.sound == 0)
			return;
		sounds[id].Play();
	}

	public void stopSound(int id)
	{
		foreach (AudioSource s in sounds)
			if (s != null && s.isPlaying)
				s.Stop();
	}

	public void stopSound0()
	{
		stopSound(0);
	}

	public void plus(int n)
	{
		progress = n;
		MyConst.progress = n;
		PlayerPrefs.SetInt("progress", n);
		nowRoom = n < 5 ? 0 : n == 5 ? 1 : n == 6 ? 2 : n < 15 ? 3 : n < 20 ? 4 : n < 27 ? 5 : 6;
		if (parts[n] != null)
			parts[n].SetActive(true);
		SetCam(camPos[n].x, camPos[n].y);
		switchFor(n);
	}

	void switchFor(int n)
	{
		for (int i = 0; i < switched.Length; i++)
			if (Mathf.Abs(switchAt[i]) == n)
				switched[i].SetActive(switchAt[i] < 0);
	}

	public void plus()
	{
		plus(progress + 1);
	}

	public void didProgress()
	{
		plus();
	}

	public void loadlLevel(int n)
	{
		PlayerScr p = PlayerScr.instance;
		p.goStop();
		p.rb.velocity = new Vector2(0, 0);
		p.rb.gravityScale = 1f;
		p.Set(startPos[n].x, startPos[n].y);
		RoomUI.instance.setMode(n < 2 ? 0 : n == 2 ? 1 : n == 3 ? 2 : (n >= 20 && n <= 26) ? 4 : 3);
		if (parts[n] != null)
			parts[n].SetActive(false);
		plus(n);
		if (n >= 20 && n <= 27) {
			girlScr g = girlScr.instance;
			g.goStop();
			g.rb.velocity = new Vector2(0, 0);
			g.Set(girlPos[n].x, girlPos[n].y);
			if (n == 23 && MyConst.isKeyOn23 == 2)
				g.getKey();
		}
	}

	public void SetCam(float x, float y)
	{
		camVec = new Vector2(x, y);
		roomCamera.instance.Set(x, y);
	}
}
