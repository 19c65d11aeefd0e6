/*
 * Toggles sound effects or music, chosen by isSound, keeping MyConst, the saved PlayerPrefs key
 * and the button sprite in step. The private l mirrors the sprite shown, so OnEnable swaps images
 * only when the setting differs, and click flips it, saves it and starts or stops the current
 * scene's music.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundButton : MonoBehaviour {
	public Sprite On;
	public Sprite Off;
	public bool isSound;

	public AudioSource sClick;
	/// <summary>
	/// Starts at 1, treated as On already shown, so OnEnable assigns a sprite only when the setting
	/// is 0.
	/// </summary>
	private int l = 1;
	void OnEnable () {
		if(isSound){
			if(MyConst.sound==1 && l!=1){
				GetComponent<Image>().sprite = On;
				l = 1;
			}
			if(MyConst.sound==0 && l!=0){
				GetComponent<Image>().sprite = Off;
				l = 0;
			}
		}else{
			if(MyConst.music==1 && l!=1){
				GetComponent<Image>().sprite = On;
				l=1;
			}
			if(MyConst.music==0 && l!=0){
				GetComponent<Image>().sprite = Off;
				l = 0;
			}
		}
	}
	void Start () {
		if(sClick==null){
			sClick = GameObject.Find("buttonUI (1)").GetComponent<AudioSource>();
		}
	}
	public void click(){
		if(l==1){
			// The click sound plays only when switching off.
			sClick.Play();
			l = 0;
			if(isSound){
				MyConst.sound = 0;
				PlayerPrefs.SetInt("sound",0);
			}else{
				MyConst.music = 0;				
				PlayerPrefs.SetInt("music",0);
				// Each scene keeps its music on a different object: index 1 roomScr, 0 the menu,
				// 13 bonusWorldScr, any other the worldScr on _Scriptor.
				if(Application.loadedLevel==1)
					roomScr.instance.music.Stop();
				else if(Application.loadedLevel==0)
					MenuScr.instance.mmusic.Stop();
                else if(Application.loadedLevel==13)
                    GameObject.Find("_Scriptor").GetComponent<bonusWorldScr>().mus.Stop();
                else
                    GameObject.Find("_Scriptor").GetComponent<worldScr>().sMusic.Stop();
			}
			GetComponent<Image>().sprite = Off;
		}else{
			l = 1;
			GetComponent<Image>().sprite = On;
			if(isSound){
				MyConst.sound = 1;
				PlayerPrefs.SetInt("sound",1);
			}else{
				MyConst.music = 1;
				PlayerPrefs.SetInt("music",1);
				if(Application.loadedLevel==1)
					roomScr.instance.music.Play();
				else if(Application.loadedLevel==0)
					MenuScr.instance.mmusic.Play();
                else if(Application.loadedLevel==13)
                    GameObject.Find("_Scriptor").GetComponent<bonusWorldScr>().mus.Play();
                else
                    GameObject.Find("_Scriptor").GetComponent<worldScr>().sMusic.Play();
			}

		}
	}
}
