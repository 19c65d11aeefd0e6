/*
 * On click, loads scene 13 if noAds is set; otherwise shows mas.
 */
using UnityEngine;

public class onNoAds : MonoBehaviour {

	public GameObject mas;

	void OnEnable(){
	}

	void Update () {
	
	}

	public void click(){
		if (MyConst.noAds) Application.LoadLevel(13);
		else mas.SetActive(true);
	}
}
