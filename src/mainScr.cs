/*
 * On awake, loads language, sound and music settings from PlayerPrefs into MyConst, applies the
 * language to LocScr and sets the no-ads flag.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Lang = Unity.Lang;
using UnityEngine.Advertisements;

public class mainScr : MonoBehaviour {
	public int progress;
	public GameObject adColony;

	void Awake() {
		// A stored -1 means no language was saved, so Russian system language picks 1 and any
		// other picks 0.
		if(PlayerPrefs.GetInt("lang",-1)<0) {
			if (Application.systemLanguage==SystemLanguage.Russian) MyConst.lang =1;
			else MyConst.lang =0;
		}
		else MyConst.lang = PlayerPrefs.GetInt("lang",0);
		MyConst.sound = PlayerPrefs.GetInt ("sound",1);
		MyConst.music = PlayerPrefs.GetInt ("music",1);

		LocScr.setLaguage(MyConst.lang);

		if (!MyConst.isBegin) {
			MyConst.isBegin = true;
		}

		if(Lang.Utils.GetInt("noads",0)==1) MyConst.noAds = true;


	}

	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
