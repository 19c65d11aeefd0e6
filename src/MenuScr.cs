/*
 * Runs the main menu: starts the ad service, swaps panels, resets progress, toggles language and
 * leaves for the game through a fade. Panel handlers record the open panel in state so clkBack can
 * close it. clkStart and clkStartLevels only set a flag; Update raises the overlay alpha and loads
 * a scene once opaque.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class MenuScr : MonoBehaviour {
	
	public static MenuScr instance;

	public GameObject menu;
	public GameObject share;
	public GameObject options;
	public GameObject donate;

	public GameObject black;
	public GameObject sure;
    public GameObject dontAllow;

    public GameObject levels;

	public GameObject bg1;
	public GameObject bg2;

	public GameObject flowerBc;

    //бгивающиеся фигуры
	public GameObject girl;
	public GameObject boy;

	public GameObject bag;

	public LocButton2 b1;
	public LocButton2 b2;
	public LocButton2 b3;

	public AudioSource UIclick;
	public AudioSource mmusic;
	[HideInInspector]
	public int state = 0;

	[HideInInspector]
	public int progress;

	private bool isBlack;
	private bool isWhite;
	private float alp;

	[HideInInspector]
	public int isShare;

	private Image blackImg;

	public UnityBridge ubr ;

	// Use this for initialization
	void Start () {

		string gameId = "YOUR_GAME_ID";
		// The ad service is initialized once per run; returning to the menu later skips it.
		if (!Advertisement.isInitialized) {
			Advertisement.Initialize(gameId);
		}
		// Assigned in Start, so SoundButton can reach mmusic through instance only after this has
		// run.
		instance = this;
		blackImg = black.GetComponent<Image>();
		if(MyConst.music==0){
			mmusic.Stop();
		}
	}
	void OnEnable()
	{
		if(PlayerPrefs.GetInt("story",0)==0){
			bg1.SetActive(true);
			bg2.SetActive(false);
		}
		else{
			bg1.SetActive(false);
			bg2.SetActive(true);
		}	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
		// alp rises 0.04 per frame, so the black overlay is opaque after about 25 frames and scene
		// 1 loads on that same frame.
		if(isBlack){
			alp += 0.04f;
			if(alp>=1){
				alp=1;
				isBlack = false;
			}
			blackImg.color = new Color(0,0,0,alp);
			if(!isBlack){
				Application.LoadLevel(1);	
			}

		}
		if(isWhite){
			alp += 0.04f;
			if(alp>=1){
				alp=1;
				isWhite = false;
			}
			blackImg.color = new Color(1,1,1,alp);
			if(!isWhite){
				// When playingLevel is 1 the saved level decides: saved 4 loads scene 6; otherwise
				// playingLevel 3, for example, loads scene 5.
				if(MyConst.playingLevel != 1)
					Application.LoadLevel(MyConst.playingLevel+2);	
				else
					Application.LoadLevel(PlayerPrefs.GetInt("level",1)+2);
			}
			
		}
	}

	public void clkStart(){
		playSound(0);
		black.SetActive(true);
		blackImg.color = new Color(0,0,0,0);
		alp=0;
		isBlack=true;	
	}
	/// <summary>
	/// Shares alp and blackImg with clkStart but fades to white, and is refused with dontAllow
	/// until story is 1.
	/// </summary>
	public void clkStartLevels(){
		playSound(0);
		if(PlayerPrefs.GetInt("story",0)==1){
			isWhite=true;
			black.SetActive(true);
			alp=0;
			blackImg.color = new Color(1,1,1,0);
		}
		else
			dontAllow.SetActive(true);
	}
	public void clkLevels(){
		if(boy.active){
			boy.SetActive(false);
			girl.SetActive(false);
		}
		playSound(0);
		if(PlayerPrefs.GetInt("story",0)==1){
			menu.SetActive(false);
			levels.SetActive(true);
			state=4;
		}
		else
			dontAllow.SetActive(true);

	}
	public void clkOptions(){
		if(boy.active){
			boy.SetActive(false);
			girl.SetActive(false);
		}
		playSound(0);
		state = 1;
		menu.SetActive(false);
		options.SetActive(true);
	}
	public void clkShare(){
		bag.SetActive(true);
		if(boy.active){
			boy.SetActive(false);
			girl.SetActive(false);
		}
		playSound(0);
		// Moves isKeyOn23 from 1 to 2 only; other values stay as they are.
		if(MyConst.isKeyOn23==1)
			MyConst.isKeyOn23=2;
		state = 2;
		menu.SetActive(false);
		share.SetActive(true);


	}
	public void clkMoney(){
		if(boy.active){
			boy.SetActive(false);
			girl.SetActive(false);
		}
		playSound(0);
		state = 3;
		menu.SetActive(false);
		donate.SetActive(true);
	}
	public void clkBack(){
		boy.SetActive(true);
		girl.SetActive(true);
		bag.SetActive(false);
		playSound(0);
		// Closes only the panel recorded in state; state 0 has nothing to close.
		switch(state){
			case 1:
				options.SetActive(false);
				break;
			case 2:
				share.SetActive(false);
				break;
			case 3:
				donate.SetActive(false);
				break;
			case 4:
				levels.SetActive(false);
				break;		
			}
		state = 0;
		menu.SetActive(true);
	}
	public void clkErase(){
		playSound(0);
		sure.SetActive(true);
	}
	/// <summary>
	/// Clears the saved progress keys and mirrors them in MyConst so the running session matches
	/// without a reload; language, sound and music settings are kept.
	/// </summary>
	public void clkYesSure(){
		playSound(0);
		PlayerPrefs.SetInt("progress",0);
        PlayerPrefs.SetInt("fire",0);
        PlayerPrefs.SetInt("year",0);
        PlayerPrefs.SetInt("story",0);
        PlayerPrefs.SetInt("hint",0);
        PlayerPrefs.SetInt("level",1);
        MyConst.playingLevel = 1;
		MyConst.isGravity = 1;
		MyConst.isKeyOn23 = 0;
		MyConst.progress = 0;
		sure.SetActive(false);
		bg2.SetActive(false);
		bg1.SetActive(true);
	}
	public void clkNoSure(){
		playSound(0);
		sure.SetActive(false);
	}
	public void clkLang(){
		playSound(0);
		// Any value other than 1 becomes 1, so the language alternates between 0 and 1.
		if(MyConst.lang==1){
			MyConst.lang = 0;
		}
		else{
			MyConst.lang = 1;
		}
		PlayerPrefs.SetInt("lang",MyConst.lang);
		
		b1.refresh();
		b2.refresh();
		b3.refresh();
		LocScr.setLaguage(MyConst.lang);
	}
	public void clkRate(){
		playSound(0);
		Application.OpenURL("https://play.google.com/store/apps/details?id=ru.mivonor.thatlevelagain3");
	}
	/// <summary>
	/// Only id 0 has a sound; other ids, or MyConst.sound 0, do nothing.
	/// </summary>
	public void playSound(int idSound){
		if(MyConst.sound==0){
			return;
		}
		switch(idSound){
			case 0:
			UIclick.Play();
			break;
		}
	}

}
