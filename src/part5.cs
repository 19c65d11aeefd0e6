/*
 * When enabled, stores its id as progress, shows one localized line and sets the music volume to
 * 0.4. doTwo hides key2 and opens the door through its roomDoor.
 */
using UnityEngine;
using UnityEngine.UI;

public class part5 : partCore
{
	public GameObject fakeKey;
	public GameObject platform;
	public GameObject key2;
	public GameObject door;

    private bool right = true;

    private bool fall = false;
	public bool isOn = true;

    private void OnEnable()
    {
        Inst();
        room1Scr.instance.setText(LocScr.getText(13));

        roomScr.instance.music.volume = 0.4f;
    }

    private void Start()
    {}

	public override void keySignal()
	{}

	public void doTwo()
	{
        key2.SetActive(false);
        door.GetComponent<roomDoor>().open();
	}

	private void Update()
	{
        // Runs once: after the platform passes x -8.5, the fake key jumps to a fixed spot, and
        // fall keeps this from repeating.
        if (platform.transform.position.x > -8.5f && !fall)
        {
            fakeKey.transform.position = new Vector3(-5.74f, 1.4f, 0);
            fall = true;
        }
	}
}
