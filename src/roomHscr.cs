/*
 * Scripts the house scene and the walk that follows it, keyed on roomScr.progress. OnEnable and
 * OnApplicationFocus compare the year saved in PlayerPrefs with the current year. The first check
 * saves it and shows it on a marker. If the saved year is later than the current one, the script
 * switches to the girl's scene and calls roomScr.plus(20). From progress 20 to 26, Update waits
 * until both the player and the girl pass a stage threshold, then calls plus with the next stage
 * and starts a fade. The fade goes to black, holds while it moves the actors, swaps sections h2 to
 * h6 and recentres the camera, then fades back. leaveHouse, toDay and toNight manage leaving the
 * house and the day or night view inside it.
 */
using UnityEngine;

public class roomHscr : MonoBehaviour
{
    public static roomHscr instance;

    public GameObject vDay, vNight;
    public GameObject h0,h2,h3,h4,h5,h6;
    public GameObject girl;
	public GameObject keyOn23;
	public GameObject girlImage;
	public GameObject text20;
	public GameObject text21;
	public TextMesh text1;
    public TextMesh text2;
	/// <summary>
	/// year mirrors the PlayerPrefs key "year", where 0 means no year has been stored yet.
	/// </summary>
	private int year;
	public  AudioSource sCls;
	public AudioSource sOpn;
    void Awake()
    {
        instance = this;
    }
	void OnEnable()
	{
        
		if (roomScr.progress == 17 || roomScr.progress == 18 || roomScr.progress == 19) {
			year = PlayerPrefs.GetInt ("year", 0);
			if (year == 0) {
				// On the first check the current year is saved, so later checks can compare
				// against it.
				year = System.DateTime.Now.Year;
				text1.text = "RIP " + year.ToString ();
				PlayerPrefs.SetInt ("year", year);
			}
			else if (year > System.DateTime.Now.Year) {
				girlImage.SetActive (false);
				text20.SetActive (true);
				text1.text = "";
				PlayerPrefs.SetInt ("year", 0);
                text21.SetActive(true);
                RoomUI.instance.b_change.SetActive(true);
                RoomUI.instance.b_restart.SetActive(true);
                roomScr.instance.plus(20);

                girl.SetActive(true);
                girl.transform.position = new Vector3(4.12f, -2.15f, 0);
              

			} else {
				text1.text = "RIP " + year.ToString ();
			}
		}

		// When the object is re-enabled from progress 20 on, text20 is shown instead of girlImage.
		if (roomScr.progress >= 20) {
			girlImage.SetActive (false);
			text20.SetActive (true);
		}
	}

	void Start () {
		if (roomScr.progress > 19) {
			girl.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Each stage needs both the player and the girl beyond its threshold; at stage 22, for
		// example, both x values must exceed 59.5. Stage 20 advances without a fade, while stages
		// 21 to 26 each start one.
		if (roomScr.progress == 20) {
			if (PlayerScr.instance.tr.position.x > 16f) {
				if (girlScr.instance.tr.position.x > 16f) {
					roomScr.instance.plus (21);


				}
			}
		}
        if (roomScr.progress == 21)
        {

            if (PlayerScr.instance.tr.position.y < -4f)
            {
                
                if (girlScr.instance.tr.position.y < -4f)
                {
                    roomScr.instance.plus(22);
                    perehod = 1;
                    RoomUI.instance.setBlack(true);

                }
            }

        }
        if (roomScr.progress == 22)
        {
           
            if (PlayerScr.instance.tr.position.x > 59.5f)
            {
                
                if (girlScr.instance.tr.position.x > 59.5f)
                {
                    roomScr.instance.plus(23);
                    perehod = 1;
                    RoomUI.instance.setBlack(true);

                }
            }

        }
        if (roomScr.progress == 23)
        {

            if (PlayerScr.instance.tr.position.x > 78.3f)
            {
               
                if (girlScr.instance.tr.position.x > 78.3f)
                {
                    roomScr.instance.plus(24);
                    perehod = 1;
                    RoomUI.instance.setBlack(true);

                }
            }

        }
        if (roomScr.progress == 24)
        {

            if (PlayerScr.instance.tr.position.x > 105f)
            {
                
                if (girlScr.instance.tr.position.x > 105f)
                {
                    roomScr.instance.plus(25);
                    perehod = 1;
                    RoomUI.instance.setBlack(true);

                }
            }

        }
        if (roomScr.progress == 25)
        {
          
            if (PlayerScr.instance.tr.position.x > 128f)
            {
               
                if (girlScr.instance.tr.position.x > 128f)
                {
                    roomScr.instance.plus(26);
                    perehod = 1;
                    RoomUI.instance.setBlack(true);

                }
            }

        }
        if (roomScr.progress == 26)
        {

            if (PlayerScr.instance.tr.position.y < -5f)
            {
                
                if (girlScr.instance.tr.position.y < -5f)
                {
                    roomScr.instance.plus(27);
                    perehod = 1;
                    roomScr.instance.floors[4].SetActive(true);
                    roomLscr.instance.rooms[0].SetActive(true);
                    RoomUI.instance.setBlack(true);


                }
            }

        }
        // text2 is changed to localized text 37 once the player drops below y -4. The comparison
        // first means the TextMesh is assigned only when the text differs.
        if (roomScr.progress == 21)
        {
            if (PlayerScr.instance.tr.position.y < -4f)
            {
                if (text2.text != LocScr.getText(37))
                {
                    text2.text = LocScr.getText(37);
                }
            }
        }
        // The fade has three states. In state 1, alp rises by 0.04 per frame, so reaching full
        // black takes about 25 frames. State 2 holds the screen black and moves everything. State
        // 3 lowers alp back to 0.
        if (perehod > 0)
        {
            if (perehod == 1)
            {
                alp += 0.04f;
                if (alp > 1f)
                {
                    alp = 1f;
                    // alp is reset to 0 here and reused in state 2 as a frame counter.
                    perehod = 2;
                    RoomUI.instance.setBlackAlp(alp);
                    alp = 0f;
                }
                else
                {
                    RoomUI.instance.setBlackAlp(alp);
                }

            }

			if (perehod == 2) {
				// alp rises by 1 per frame, so the scene changes on the 21st black frame. alp is
				// then set back to 1 so state 3 fades out from fully black.
				alp+=1f;
                if (alp > 20f)
                {
                    alp = 1f;
                    perehod = 3;
                    // The branch is chosen by the progress value at this point. Stage 22 only
                    // places the actors, while the later stages also zero both velocities and call
                    // goStop.
                    if (roomScr.progress==22)
                    {
                        h2.SetActive(true);
                        h0.SetActive(false);
                        vNight.SetActive(false);
                        PlayerScr.instance.Set(48, 0);
                        girlScr.instance.Set(47, 0);



                        roomScr.instance.SetCam(51.5f,0);

                    }
                    if (roomScr.progress == 23)
                    {
                        h2.SetActive(false);
                        h3.SetActive(true);
                        PlayerScr.instance.Set(63, 1.5f);
                        PlayerScr.instance.rb.velocity = new Vector2(0, 0);
                        PlayerScr.instance.goStop();
                        girlScr.instance.Set(63, -1);
                        girlScr.instance.rb.velocity = new Vector2(0, 0);
                        girlScr.instance.goStop();
                        roomScr.instance.SetCam(70f, 0);

                    }
                    if (roomScr.progress == 24)
                    {
                        h3.SetActive(false);
                        h4.SetActive(true);
                        PlayerScr.instance.Set(92, -1);
                        girlScr.instance.Set(103, -1);
                        PlayerScr.instance.rb.velocity = new Vector2(0, 0);
                        PlayerScr.instance.goStop();
                        girlScr.instance.rb.velocity = new Vector2(0, 0);
                        girlScr.instance.goStop();
                        roomScr.instance.SetCam(97, 0);
                        // When roomScr.instance.isBoy is false, RoomUI.clkChange is called while
                        // the screen is black, for stages 24, 25 and 26.
                        if (!roomScr.instance.isBoy)
                        {
                            RoomUI.instance.clkChange();
                        }

                    }
                    if (roomScr.progress == 25)
                    {
                        h4.SetActive(false);
                        h5.SetActive(true);

                        PlayerScr.instance.Set(114, -1);
                        girlScr.instance.Set(126, -1);
                        PlayerScr.instance.rb.velocity = new Vector2(0, 0);
                        PlayerScr.instance.goStop();
                        girlScr.instance.rb.velocity = new Vector2(0, 0);
                        girlScr.instance.goStop();
                        girlScr.instance.lookOnLeft();
                        // Only stage 25 offsets the camera vertically, by -MyConst.pY *
                        // MyConst.SCR_H / 2.
                        roomScr.instance.SetCam(120f, -MyConst.pY * MyConst.SCR_H / 2f);
                        if (!roomScr.instance.isBoy)
                        {
                            RoomUI.instance.clkChange();
                        }

                    }
                    if (roomScr.progress == 26)
                    {
                        h5.SetActive(false);
                        h6.SetActive(true);
                        PlayerScr.instance.Set(134, -1.6f);
                        girlScr.instance.Set(136, -1.6f);
                        PlayerScr.instance.rb.velocity = new Vector2(0, 0);
                        PlayerScr.instance.goStop();
                        girlScr.instance.rb.velocity = new Vector2(0, 0);
                        girlScr.instance.goStop();
                        girlScr.instance.lookOnLeft();
                        roomScr.instance.SetCam(141, 0);
                        if (!roomScr.instance.isBoy)
                        {
                            RoomUI.instance.clkChange();
                        }

                    }
                    // Stage 27 returns the actors and the camera to about x 80, beside the
                    // floors[4] and rooms[0] objects that were re-enabled when this fade began.
                    if (roomScr.progress == 27)
                    {
                        roomScr.instance.SetCam(80, 0);
                        PlayerScr.instance.Set(79.5f, -1.7f);
                        girlScr.instance.Set(78.5f, -1.7f);
                        PlayerScr.instance.rb.velocity = new Vector2(0, 0);
                        PlayerScr.instance.goStop();
                        girlScr.instance.rb.velocity = new Vector2(0, 0);
                        girlScr.instance.goStop();
                        h5.SetActive(false);
                        h6.SetActive(true);

                    }
                }

			}
			if (perehod == 3) {
                alp -= 0.04f;
                if (alp < 0f)
                {
                    perehod = 0;
                    alp = 0f;
                    RoomUI.instance.setBlack(false);
                    // After the stage 27 fade, the whole object disables itself, which also stops
                    // this Update.
                    if (roomScr.progress==27)
                    {
                        this.gameObject.SetActive(false);

                    }
                }
                // setBlackAlp also runs on the last step, with alp at 0, after setBlack(false).
                RoomUI.instance.setBlackAlp(alp);
			}
		}
		
	}
	private int perehod;
	private float alp;
    public void leaveHouse()
    {
		// After progress 18, the door only plays the closed sound and the player stays inside.
		if (roomScr.progress > 18) {
			if (MyConst.sound == 1) {
				sCls.Play ();
			}
			return;
		}
		if (MyConst.sound == 1) {
			sOpn.Play ();
		}
        PlayerScr.instance.Set(61.3f,19f);
        roomCamera.instance.Set(67,21);
        roomScr.inHome = false;
        // isDay defaults to false, so leaveHouse hides vNight unless toDay has been called first.
        if (isDay)
        {
            vDay.SetActive(false);
        }
        else
        {
            vNight.SetActive(false);
        }
    }
    private bool isDay;
    public void toDay()
    {
        vDay.SetActive(true);
        isDay = true;

    }
    public void toNight()
    {
        vNight.SetActive(true);
        isDay = false;

    }

	/// <summary>
	/// The year check runs again here, but only at progress 19. It runs on both gaining and losing
	/// focus, because the focus argument is not read.
	/// </summary>
	void OnApplicationFocus(bool focus)
	{
		if (roomScr.progress == 19) {
			year = PlayerPrefs.GetInt ("year", 0);
			if (year == 0) {
				year = System.DateTime.Now.Year;
				text1.text = "RIP " + year.ToString ();
				PlayerPrefs.SetInt ("year", year);
			}
			else if (year > System.DateTime.Now.Year) {
				girlImage.SetActive (false);
				text20.SetActive (true);
				text1.text = "";
				PlayerPrefs.SetInt ("year", 0);
				RoomUI.instance.b_change.SetActive(true);
				RoomUI.instance.b_restart.SetActive(true);
				roomScr.instance.plus(20);

				girl.SetActive(true);
				girl.transform.position = new Vector3(4.12f, -2.15f, 0);
				text21.SetActive(true);

			} else {
				text1.text = "RIP " + year.ToString ();
			}
		}
	}
}
