/*
 * When enabled, stores its id as progress and shows two localized lines, the second after 2.2
 * seconds. It switches RoomUI to mode 2 and sets the music volume to 0.3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class part4 : partCore
{
    private void OnEnable(){
        Inst();

        room1Scr.instance.setText(LocScr.getText(10));
        room1Scr.instance.setText(LocScr.getText(11), 2.2f);
		RoomUI.instance.setMode(2);

        roomScr.instance.music.volume = 0.3f;
    }

    private void Start(){
            
    }
	
	private void Update(){


	}

}
