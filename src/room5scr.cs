/*
 * Drives a room through stages 15 to 19 of roomScr.progress. Holding the pointer near the player
 * for three seconds lights a fire, and leaving the app at stage 16 shows the house. Entering the
 * house with a key picks day or night by moonAndSun.hod. Dragging fire1 onto fire2 puts the fire
 * out, saves that in PlayerPrefs, and turns on gorshok, whose state dayGo steps between 1 and 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class room5scr : MonoBehaviour
{
	public static room5scr instance;
	
	public GameObject text;
    public GameObject fire;
    public GameObject home;
    private AudioSource auS;
    public GameObject fire1;
    public GameObject fire2;
    public GameObject rain;
    public GameObject nofire;
    public GameObject key;
    public SpriteRenderer sunset;
    public gorshokScr gorshok;
    
    public Vector2 fireXY;
    public AudioSource portalOpen;
    
    private TextMesh tm;
    private bool isHome = false;
    private float shelf = 0;
    private Vector3 vec;
    private Vector3 firevec;
    /// <summary>
    /// isAlarm arms the one-time fire-out check; isFire runs the fire's rise animation.
    /// </summary>
    private bool isFire = false, isAlarm = true;
    private float di = 0;
    private bool isTakeFire = false;

    /// <summary>
    /// Passed to gorshok.setState and kept between 1 and 4 by dayGo once it starts.
    /// </summary>
    private int days = 0;

    private void Awake()
    {
        instance = this;
        auS = GetComponent<AudioSource>();
        tm = text.GetComponent<TextMesh>();

        // At stage 15, a second line follows two seconds after load.
        if(roomScr.progress == 15)
            Invoke("setText28", 2f);
    }


    private void Start()
    {
        firevec = fire.transform.localPosition;

        switch(roomScr.progress){
            case 15: setText(LocScr.getText(27));
            break;
        }

        // Later stages restore what earlier ones showed: past 15 the fire, past 16 the house, and
        // past 17 the key is gone.
        if (roomScr.progress > 15){
            fire.SetActive(true);
        }
        if (roomScr.progress > 16){
            home.SetActive(true);
            setText(LocScr.getText(31));
        }
        if (roomScr.progress > 17)
        {
            key.SetActive(false);
            setText(LocScr.getText(31));
        }

        // A saved put-out fire skips the alarm, hides the fire, and starts gorshok at day 1.
        if (PlayerPrefs.GetInt("fire", 0) == 1){
            isAlarm = false;
            gorshok.isOn = true;
            nofire.SetActive(true);
            fire.SetActive(false);
            days = 1;
            gorshok.setState(days);
        }

    }

    /// <summary>
    /// Losing focus during stage 16 sets isHome; Update then shows the house and advances.
    /// </summary>
    private void OnApplicationFocus(bool focus)
	{
		if (!focus)
        if (roomScr.progress == 16)
            isHome = true;
	}

	private void Update(){
        switch (roomScr.progress)
        {
            case 15:
                // The timer starts on the first frame the pointer is within 3 units of the player.
                // It resets when the pointer moves away or the button is released. After more than
                // 3 seconds, the fire appears and plus(16) is called; for example, a touch
                // starting at 10.0 triggers past 13.0.
                vec = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                if (MyConst.dist(PlayerScr.instance.tr.position, vec) < 3)
                {
                    if (shelf == 0)
                        shelf = Time.time;
                }
                else
                {
                    shelf = 0;
                }
                if (shelf != 0 && Time.time - shelf > 3)
                {
                    setText(LocScr.getText(29));
                    isFire = true;
                    fire.SetActive(true);
                    roomScr.instance.plus(16);
                    Invoke("setText30", 2f);
                    shelf = 0;
                }

                if (Input.GetMouseButtonUp(0))
                {
                    shelf = 0;
                }


                break;
            case 16:
                if (isHome)
                {
                    home.SetActive(true);
                    roomScr.instance.plus(17);
                    setText(LocScr.getText(31));
                }
                break;
            default:
                break;
        }

        // Fires once, when fire1 is brought to fire2 within MyConst.equal's 0.9. It stops the
        // drag, shows rain and saves the put-out state.
        if (isAlarm && roomScr.progress > 15 && MyConst.equal(fire1.transform.position, fire2.transform.position, 0.9f))
        {
            isAlarm = false;
            roomScr.instance.playSound(3);
            gorshok.isOn = true;
            PlayerPrefs.SetInt("fire", 1);
            touchFire(false);
            rain.SetActive(true);
            fire.SetActive(false);
            nofire.SetActive(true);
            fire1.transform.localPosition = new Vector3 (5, -3, 0);
            fire1.SetActive(false);
            // Only a first put-out with days at 0 moves it to 1.
            if (days == 0)
                dayGo(true);
        }

        if (isFire)
        {
            // di grows 0.025 each frame, so the fire rises from fireXY.x to fireXY.y over 40
            // frames, not a fixed time.
            di += 0.025f;
            firevec.y = Mathf.Lerp(fireXY.x, fireXY.y, di);
            fire.transform.localPosition = firevec;
            if (di >= 1)
            {
                isFire = false;
                di = 0;
            }
        }

        if (isTakeFire)
        {
            fire1.transform.position = MyConst.mousePos();
            if (Input.GetMouseButtonUp(0))
            {
                touchFire(false);
            }
        }
	}

	public void enterToHouse()
	{

        // Before stage 18, entry needs a carried key, which is removed. Without one, a sound plays
        // when sound is on. From 18 on, the door opens freely.
        if (roomScr.progress < 18)
        {
            if (!PlayerScr.instance.isKey())
            {
                if(MyConst.sound == 1)
                    auS.Play();
                return;
            }
            else
            {
                PlayerScr.instance.removeKey();
            }
        }

        if (MyConst.sound == 1)
            portalOpen.Play();

		roomScr.inHome = true;

        roomScr.instance.floors[3].SetActive(true);
        // hod strictly between 0.5 and 1.5 gives night and plus(19); otherwise it gives day and
        // plus(18).
        if (moonAndSun.instance.hod > 0.5f && moonAndSun.instance.hod < 1.5f)
        {
            roomHscr.instance.toNight();
            roomScr.instance.plus(19);
        }
        else
        {
            roomHscr.instance.toDay();
            roomScr.instance.plus(18);
        }
        
        PlayerScr.instance.Set(-2.5f, -2.1f);
        roomScr.instance.camVec.y = 0;
        roomCamera.instance.Set(0,0);
        
        // floors[2] is hidden only when progress reads 19 after the call.
        if (roomScr.progress == 19)
            roomScr.instance.floors[2].SetActive(false);
	}

    public void keyBack()
    {
        key.SetActive(true);
        key.transform.localPosition = new Vector3(7, 1, 0);
    }

    public void touchFire(bool tch)
    {
        isTakeFire = tch;
        // Either way, fire1 goes back to local (5, -3).
        fire1.transform.localPosition = new Vector3 (5, -3, 0);
        if (tch)
        {
            fire1.SetActive(true);
        }
        else
        {
            fire1.SetActive(false);
        }
    }

    public void dayGo(bool day)
    {
        // Ignored before stage 16 or while gorshok is off. Day raises days up to 4, and night
        // lowers it down to 1; for example, days 4 with day stays 4.
        if (roomScr.progress < 16)
            return;
        
        if(!gorshok.isOn)
            return;

        if (day)
        {
            if (days < 4)
                days++;
        }
        else
        {
            if (days > 1)
                days--;
        }

        gorshok.setState(days);
    }

    public void setText28()
    {
        setText(LocScr.getText(28));
    }

    public void setText30()
    {
        // Skipped once the house is shown, so the house line is not overwritten.
        if (home.active)
            return;
        setText(LocScr.getText(30));
    }

    public void setText(string new_text)
    {
        tm.text = new_text;
    }

    public void setText(float new_text)
    {
        tm.text = new_text.ToString();
    }

    public void setAlarm()
    {
        isAlarm = true;
    }

}
