/*
 * Controls a world scene: it records the level being played and makes sure language text and the
 * level end background exist. It passes touch controls to the boy while isBoy holds and saves
 * progress on pass.
 */
using UnityEngine;

public class worldScr : MonoBehaviour
{
	public int levelId;
	public lvlPlayerScr boy;
	public lvlGhostGirl girl;
	public levelEndBg leb;
	public AudioSource sClick;
	public AudioSource sMusic;
	bool isBoy = true;
	public bool isPass;
	void Awake ()
	{
		if (levelId != 0) {
			MyConst.playingLevel = levelId;
		} else {
			// With no levelId set, the level comes from the scene index minus 2, so scene 5 means
			// level 3.
			MyConst.playingLevel = Application.loadedLevel - 2;
		}
		// A null text means no language is loaded yet, so language 1 is set.
		if (LocScr.getText (0) == null) {
			LocScr.setLaguage (1);
		}
		if (!leb.gameObject.active) {
			leb.gameObject.SetActive (true);
		}
	}

	void Start ()
	{
		if (MyConst.music == 0) {
			sMusic.Stop ();
		}
	}
	
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape, which is the back key on Android, returns to scene 0.
			Application.LoadLevel (0);
		}
	}
	
	public void clkJump ()
	{
		if (isBoy) {
			boy.goJump ();
		}
	}
	
	public void clkLeft ()
	{
		if (isBoy) {
			boy.goLeft ();
		}
	}
	
	public void upLeft ()
	{
		if (isBoy) {
			boy.goStop ();
		}
	}
	
	public void clkRight ()
	{
		if (isBoy) {
			boy.goRight ();
		}
	}
	
	public void upRight ()
	{
		if (isBoy) {
			boy.goStop ();
		}
	}
	
	public void playSound (int sID)
	{
		if (MyConst.sound == 0) {
			return;
		}
		switch (sID) {
		case 0:
			sClick.Play ();
			break;
		}
	}
	public void pass ()
	{
		isPass = true;
		leb.state = 2;
		// Saves the scene index minus 1, which in the default case is one more than the
		// playingLevel set in Awake, unless a later level is saved already.
		PlayerPrefs.SetInt ("level", Mathf.Max (PlayerPrefs.GetInt ("level", 1), Application.loadedLevel - 1));
	}
}
