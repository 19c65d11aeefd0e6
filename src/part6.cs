/*
 * When enabled, it only sets the music volume to 0.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class part6 : partCore
{
	public void OnEnable(){
        roomScr.instance.music.volume = 0.5f;
    }
	private void Start()
	{
        
	}

	private void Update(){

	}

}
