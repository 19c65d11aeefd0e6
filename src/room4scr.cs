/*
 * Drives a room by roomScr.progress, checked every frame. From stage 8 to 14, the player's
 * position is compared with a mark, and roomScr.plus is called with the next stage number. Stages
 * 6 and 7 hold the light riddle: above y 4.5 the device light is read once and saved as isLight.
 * The scene is then covered in white for bright or black for dark until the light crosses 128 the
 * other way or pass7 runs. The script also raises plat2 after a button press, opens door2 while
 * isT is touched, and sets flag4, which superKeyScr reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class room4scr : MonoBehaviour
{
	public static room4scr instance;
	
	[HideInInspector]
	public bool flag2 = false;
    [HideInInspector]
    public bool flag3 = false;
	[HideInInspector]
	public int flag4 = 0;
	public GameObject platf;
	public GameObject black;
	public GameObject blackGrad;
	public GameObject text;
	public GameObject button;
	public GameObject plat2;
	public GameObject isTouch;
	public GameObject door2;
	public GameObject plat3;
    public GameObject not;
    public TextMesh tm2;
    public gameButtonScr btn2;

	/// <summary>
	/// -1 means no reading yet, 0 dark, 1 bright and 3 solved.
	/// </summary>
	private int isLight = -1;
	private bool blacked;
	private TextMesh tm;
	private isTouch isT;
	private Vector3 vect;
    /// <summary>
    /// True while plat2 is being raised toward y 5.
    /// </summary>
    private bool p10 = false;

    private float playerX = 0;
	
	private void Awake()
	{
		instance = this;
		tm = text.GetComponent<TextMesh> ();
	}
	
	private void Start()
	{
        text.GetComponent<MeshRenderer>().sortingOrder = 11;
		// Any stored value other than 0 or 1 counts as no reading, so the light is read again.
		isLight = PlayerPrefs.GetInt ("isLight", -1);
		if (isLight != 0 && isLight != 1)
			isLight = -1;

		isTouch.transform.localPosition = LocScr.touchPos;
		isT = isTouch.GetComponent<isTouch> ();

		// At stage 6 the key floats still and platf stays hidden until doit shows it.
		if (roomScr.progress == 6)
		{
			platf.SetActive(false);
			superKeyScr.instance.GetComponent<Rigidbody2D>().gravityScale = 0;
			superKeyScr.instance.GetComponent<Rigidbody2D>().velocity = new Vector2(0,0);
		}
		
		// Resuming at stage 7 reapplies the saved cover and text without reading the sensor again.
		// With isLight -1, the cover waits for the check in Update.
		if (roomScr.progress == 7)
		{
			superKeyScr.instance.GetComponent<Rigidbody2D>().gravityScale = 0;
			superKeyScr.instance.GetComponent<Rigidbody2D>().velocity = new Vector2(0,0);
			if (isLight == 0)
			{
				tm.text = LocScr.getText(16);
				tm.color = Color.white;
				black.GetComponent<SpriteRenderer>().color = Color.black;
				blackGrad.GetComponent<SpriteRenderer>().color = Color.black;
				black.SetActive(true);

				PlayerScr.instance.GetComponent<SpriteRenderer>().sortingOrder = 3;
			}
			if (isLight == 1)
			{
				tm.text = LocScr.getText(17);
				tm.color = Color.black;
				black.GetComponent<SpriteRenderer>().color = Color.white;
				black.SetActive(true);
				blackGrad.GetComponent<SpriteRenderer>().color = Color.white;
				
				PlayerScr.instance.GetComponent<SpriteRenderer>().sortingOrder = 3;
			}
			RoomUI.block = true;
		}
        if (roomScr.progress == 8)
        {
            text.GetComponent<MeshRenderer>().sortingOrder = 8;
        }
	}

	/// <summary>
	/// Invoked one second after the light riddle is solved: gravity returns to the floating key and
	/// a new line is shown.
	/// </summary>
	public void doTwo()
	{
        superKeyScr.instance.GetComponent<Rigidbody2D>().gravityScale = 1;
		tm.text = LocScr.getText(19);
	}

	public void doit()
	{
		platf.SetActive(true);
	}

	private void Update()
	{
        if (roomScr.progress == 8)
        {
            if (PlayerScr.instance.tr.position.x > -24)
                roomScr.instance.plus(9);
        }

        if (roomScr.progress == 9)
        {
            if (PlayerScr.instance.tr.position.x > -11)
                roomScr.instance.plus(10);
        }

        if (roomScr.progress == 10)
        {
            playerX = PlayerScr.instance.tr.position.x;
            // While the player is between x -5 and 0, the key is kept in a window around the
            // player. More than 7 units to the left, it jumps to 8.9 units right; more than 9
            // units to the right, it jumps to 6.9 units left. For example, player at -2 and key at
            // -10: the key moves to 6.9.
            if (playerX > -5 && playerX < 0)
            {
                if (superKeyScr.instance.tr.position.x < playerX - 7)
                {
                    vect = superKeyScr.instance.tr.position;
                    vect.x = playerX + 8.9f;
                    superKeyScr.instance.tr.position = vect;
                }
                if (superKeyScr.instance.tr.position.x > playerX + 9)
                {
                    vect = superKeyScr.instance.tr.position;
                    vect.x = playerX - 6.9f;
                    superKeyScr.instance.tr.position = vect;
                }

                // A button press starts the lift only while plat2 is below 5. p10 latches, so the
                // sound plays once.
                if (!p10 && button.GetComponent<gameButtonScr>().isPressed)
                {
                    if (plat2.transform.localPosition.y < 5)
                    {
                        p10 = true;
                        roomScr.instance.playSound(9);
                    }
                }
            }


            if (PlayerScr.instance.tr.position.x > -2)
                roomScr.instance.plus(11);
            
        }
        if (p10)
        {
            // Moves 3 units per second toward (-3.05, 5). MoveTowards lands exactly on the target,
            // so the equality check ends the lift.
            float step = 3f * Time.deltaTime;
            plat2.transform.localPosition = Vector3.MoveTowards (plat2.transform.localPosition, new Vector3(-3.05f, 5, plat2.transform.localPosition.z),
                                step);
            if (plat2.transform.localPosition.y == 5)
            {
                roomScr.instance.stopSound(0);
                p10 = false;
            }
            
        }

        // door2 follows the touch state: it opens and shows not on the first touched frame, and
        // closes on the first untouched frame. flag2 keeps open and close from repeating every
        // frame.
        if (isT.tch)
        {
            if (!flag2)
			{
				flag2 = true;
				door2.GetComponent<roomDoor>().open();
                not.SetActive(true);
			}
        }
        else {
            if (flag2)
            {
                flag2 = false;
				door2.GetComponent<roomDoor>().close();
                not.SetActive(false);
            }
        }
        if (roomScr.progress == 11)
        {
            if (PlayerScr.instance.tr.position.x > 19)
                roomScr.instance.plus(12);
        }

        if (roomScr.progress == 12)
        {
            // Past x 29, block_r is set and the player stopped once; stepping back clears it.
            // Reaching x 35 calls plus and clears it again.
            if (PlayerScr.instance.tr.position.x > 29)
            {
                if (!RoomUI.block_r)
                {
                    RoomUI.block_r = true;
                    PlayerScr.instance.goStop();
                }
            }
            else
            {
                if (RoomUI.block_r)
                {
                    RoomUI.block_r = false;
                }
            }

            if (PlayerScr.instance.tr.position.x > 35f)
            {
                roomScr.instance.plus(13);
                RoomUI.block_r = false;
            }
        }

        // While flag3 is true, the stage 13 mark is not checked.
        if (roomScr.progress == 13 && !flag3)
        {
            if (PlayerScr.instance.tr.position.x > 58)
                roomScr.instance.plus(14);
        }

        if (roomScr.progress == 14)
        {
            // The press moves flag4 from 0 to 1, and the same frame moves it from 1 to 2. plat3
            // then vanishes, the sound is stopped after 0.6 seconds, and superKeyScr stops
            // dragging.
            if (btn2.isPressed && flag4 == 0){
                flag4 = 1;
                tm2.text = LocScr.getText(26);
            }
            if(flag4 == 1){
                flag4 = 2;
                plat3.SetActive(false);
                roomScr.instance.playSound(9);
                roomScr.instance.Invoke("stopSound0", 0.6f);
            }

            if (PlayerScr.instance.tr.position.y > 18)
                roomScr.instance.plus(15);
        }

		if (roomScr.progress == 6 || roomScr.progress == 7)
		{
			if (isLight == -1)
			{
				// The first frame above y 4.5 reads the light once: over 128 counts as bright (1),
				// otherwise dark (0). The result is saved so a restart at stage 7 restores it.
				if (!blacked && PlayerScr.instance.tr.position.y > 4.5f)
				{
					RoomUI.block = true;
					blacked = true;
					PlayerScr.instance.GetComponent<SpriteRenderer>().sortingOrder = 3;
					float light = UnityBridge.instance.getLight();
					if (light > 128f)
					{
						isLight = 1;
					} else {
						isLight = 0;
					}
					PlayerPrefs.SetInt ("isLight", isLight);
					black.SetActive(true);
					if (isLight == 1)
					{
						black.GetComponent<SpriteRenderer>().color = Color.white;
						blackGrad.GetComponent<SpriteRenderer>().color = Color.white;
					}
					else
					{
						black.GetComponent<SpriteRenderer>().color = Color.black;
						blackGrad.GetComponent<SpriteRenderer>().color = Color.black;
					}
					if (isLight == 0)
					{
						tm.text = LocScr.getText(16);
                        tm.color = Color.white;
					}
					if (isLight == 1)
					{
						tm.text = LocScr.getText(17);
                        tm.color = Color.black;
					}
				}
				
			} else
			{
				// Solved when the light crosses to the other side of 128: dark needs above 128,
				// bright needs 128 or less. For example, a reading of 40 saves 0, and a later 200
				// solves it. Setting isLight to 3 stops both checks, and the saved value returns
				// to -1.
				if (isLight == 0 && UnityBridge.instance.getLight() > 128f)
				{
					isLight = 3;
					black.SetActive(false);
					blacked = true;
					PlayerPrefs.SetInt ("isLight", -1);
					roomScr.instance.plus();
					PlayerScr.instance.GetComponent<SpriteRenderer>().sortingOrder = 10;
					tm.color = Color.white;
					tm.text = LocScr.getText(18);
					RoomUI.block = false;
					Invoke("doTwo", 1.0f);
                    text.GetComponent<MeshRenderer>().sortingOrder = 8;
				}
				if (isLight == 1 && UnityBridge.instance.getLight() <= 128f)
				{
					isLight = 3;
					black.SetActive(false);
					blacked = true;
					PlayerPrefs.SetInt ("isLight", -1);
					roomScr.instance.plus();
					PlayerScr.instance.GetComponent<SpriteRenderer>().sortingOrder = 10;
					tm.color = Color.white;
					tm.text = LocScr.getText(18);
					RoomUI.block = false;
					Invoke("doTwo", 1.0f);
                    text.GetComponent<MeshRenderer>().sortingOrder = 8;
				}
			}

		}
	}

	/// <summary>
	/// Solves the light riddle without the sensor, with the same steps as the solved branches in
	/// Update.
	/// </summary>
	public void pass7()
	{
		isLight = 3;
		black.SetActive(false);
		blacked = true;
		PlayerPrefs.SetInt ("isLight", -1);
		roomScr.instance.plus();
		PlayerScr.instance.GetComponent<SpriteRenderer>().sortingOrder = 10;
		tm.color = Color.white;
		tm.text = LocScr.getText(18);
		RoomUI.block = false;
		Invoke("doTwo", 1.0f);
		text.GetComponent<MeshRenderer>().sortingOrder = 8;
	}
}
