/*
 * When enabled, stores its id as progress and switches RoomUI to mode 0. It shows two localized
 * lines, the second after 2.2 seconds, and schedules RoomUI's giveUp and setMode1 after two
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class part3 : partCore
{

	private void OnEnable()
	{
        Inst();
		RoomUI.instance.setMode(0);

        room1Scr.instance.setText(LocScr.getText(6));
        room1Scr.instance.setText(LocScr.getText(7), 2.2f);
        RoomUI.instance.Invoke("giveUp", 2f);
        RoomUI.instance.Invoke("setMode1", 2f);
        roomScr.instance.music.volume = 0.15f;
	}

	private void Start()
	{
	}

	private void Awake()
	{
	}

	private void Update()
	{

	}
}
