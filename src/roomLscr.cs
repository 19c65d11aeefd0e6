/*
 * Runs the final room as a per-frame state machine keyed on the player's position and
 * roomScr.progress. Bands of x each hold a puzzle: a spawn band (56 to 72) where touches create
 * platforms, a zone (40 to 56) whose exit resets the player's forces, a band (24 to 40) whose
 * platform vanishes if the player stands still, and a door band (-8 to 24) whose door rises while
 * RoomUI's L and R inputs are held. Progress 27 to 35 advances as the player walks left through
 * the bands, is then tilt-steered home, and three seconds later the room resets and level 0 loads.
 * A separate ending fades to black once player and girl reach the pit, then restartGame reloads
 * scene 2.
 */
using UnityEngine;

public class roomLscr : MonoBehaviour {


	public static roomLscr instance;

	public TextMesh lastText;
	public GameObject platform;
	public GameObject platform30;
	public GameObject corpse;
	public GameObject gr;
	public GameObject lastDoor;
	public GameObject black;
	public GameObject gbText;
	public GameObject girl;
	public GameObject grad;
	public GameObject buttonL;
	public GameObject[] rooms;
	
	private Vector2 vec2;
	private Vector3 vec;
	private Vector3 pp;

	/// <summary>
	/// flag limits platform spawning. The field time is reused as the start stamp by several of the
	/// timers below.
	/// </summary>
	private bool flag;
	private bool flag30;
	private float time;
	private float time2;

	public refreshScr refr;

	private bool flagL;
	private bool flagLastLevel;
	private Rigidbody2D brb;

	private bool flagRest;
	private float alp;
	private bool flagEnd;

	public door2scr lastestDoor;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// The black overlay is hidden only before progress 10; from then on it keeps its state.
	/// </summary>
	void Start()
	{
		if (roomScr.progress < 10) {
			black.SetActive(false);
		}
		brb = corpse.GetComponent<Rigidbody2D> ();
	}

	/// <summary>
	/// Advances to progress 33 and removes the player's gravity, so the tilt steering in Update
	/// fully sets the motion.
	/// </summary>
	public void part32done()
	{
		roomScr.instance.plus(33);
		PlayerScr.instance.rb.gravityScale = 0;
	}
	
	/// <summary>
	/// Past progress 10, enabling the room calls refr.refresh(1), which puts the corpse and the
	/// objects around it back at their positions in this room.
	/// </summary>
	void OnEnable()
	{
		if(roomScr.progress > 10){
			refr.GetComponent<refreshScr> ().refresh (1);
		}
	}
	
	void Update()
	{
		pp = PlayerScr.instance.tr.position;
		// Holding the mouse spawns a platform at the pointer, with x clamped to 58 through 70, so
		// a press at x 75 spawns one at 70. The flag allows at most one platform per 0.3 seconds.
		if (roomScr.progress < 9 || roomScr.progress == 28) {
			if (pp.x > 56 & pp.x < 72)
			{
				if (Input.GetMouseButton(0) )
				{
					vec = Camera.main.ScreenToWorldPoint (Input.mousePosition);
					vec.z = 0;
					if(vec.x < 58){vec.x = 58;}
					if(vec.x > 70){vec.x = 70;}

					if(!flag)
					{
						Instantiate (platform, vec, Quaternion.identity);
						flag = true;
						time = Time.time;
					}
				}
				if(flag){
					if(Time.time - time > 0.3f){
						flag = false;
					}
				}
			}
		}

		//room4
		
		if (pp.x > 40 & pp.x < 56) {
			if(!gr.active){gr.SetActive(true);}
		} else {
			// Runs once, on the frame the player leaves the band. It clears the constant force,
			// sends a sideways player off at speed 1 away from x 50, and turns the player to side
			// 0.
			if(gr.active){gr.SetActive(false);

				PlayerScr.instance.cf.force = new Vector2(0,0);
				if(PlayerScr.instance.gameSide != 0){
					if(pp.x < 50){
						PlayerScr.instance.rb.velocity = new Vector2(-1,0);
					} else {
						PlayerScr.instance.rb.velocity = new Vector2(1,0);
					}
				}
				PlayerScr.instance.turnTo(0);
				
			}
		}
		
		
		if (pp.x > 24 & pp.x < 40) {
			vec2 = PlayerScr.instance.rb.velocity;
			// The timer starts when speed first drops under 0.1 and restarts whenever the player
			// moves. After 3.5 seconds of standing still, platform30 is hidden.
			if(Mathf.Sqrt(vec2.x * vec2.x + vec2.y * vec2.y) < 0.1){
				if(!flag30){
					time = Time.time;
					flag30 = true;
				}
				if(Time.time - time > 3.5f && platform30.active){
					platform30.SetActive(false);
				}
			} else {
				if(flag30){
					flag30 = false;
				}
			}
		}

		if (pp.x < 24 && pp.x > -8) {
			if (roomScr.progress < 9 || roomScr.progress == 31) {
				if (!flagL) {
					// The condition reduces to L and R being held, with U optional. A time of 0
					// means the inputs are not held. After 0.3 seconds the door rises 7 units per
					// second until its local y reaches 3. flagL then latches, and at progress 31
					// the room advances to 32.
					if ((RoomUI.instance.isL && RoomUI.instance.isR && RoomUI.instance.isU) || (RoomUI.instance.isL && RoomUI.instance.isR)) {
						if (time == 0) {
							time = Time.time;
						}
						if (Time.time - time > 0.3f) {
							if (lastDoor.transform.localPosition.y < 3) {
								lastDoor.transform.localPosition = new Vector3 (
								lastDoor.transform.localPosition.x,
								lastDoor.transform.localPosition.y + 7 * Time.deltaTime,
								lastDoor.transform.localPosition.z);
							} else {
								flagL = true;
								if (roomScr.progress == 31) {
									roomScr.instance.plus (32);
								}
							}
						}
					} else {
						time = 0;
					}
				}
			}
		}

        // Holds the player at x 11 or to the right while the door puzzle is active.
        if (roomScr.progress == 31 || roomScr.progress == 32) {
			if (pp.x < 11) {
				PlayerScr.instance.SetX(11);
			}
		}
		
		// Tilt steering: positive x acceleration is clamped to 0, so the player moves only left,
		// at 4 times the tilt. Passing x 8 advances to 34 and shows grad.
		if (roomScr.progress == 33) {
			vec = Input.acceleration;
			if (vec.x > 0) {
				vec.x = 0;
			}
			vec2.x = vec.x * 4;
			vec2.y = vec.y * 4;
			PlayerScr.instance.rb.velocity = vec2;
			if (pp.x < 8) {
				roomScr.instance.plus(34);				
				grad.SetActive(true);
			}
		}
		
		if (roomScr.progress == 34) {
			vec = Input.acceleration;
			if (vec.x > 0) {
				vec.x = 0;
			}
			vec2.x = vec.x * 4;
			// Pulls the player toward y 0 at speed 1, with a dead zone of 0.1. At x 0 or less the
			// player is snapped to the origin and stopped.
			if (pp.y > 0.1f) {
				vec2.y = -1;
				
			} else if (pp.y < -0.1f) {
				vec2.y = 1;
			} else {
				vec2.y = 0;
			}
			PlayerScr.instance.rb.velocity = vec2;

			if (pp.x <= 0) {
				roomScr.instance.plus(35);				
				grad.SetActive(false);
				PlayerScr.instance.Set(0, 0);
				vec2.x = 0;
				vec2.y = 0;
				PlayerScr.instance.rb.velocity = vec2;
				time = 0;
			}
		}


		// Walking left past x 72, 56, 40 and 24 advances progress one step each, from 27 to 31.
		// The first step also switches RoomUI to mode 3.
		if (roomScr.progress == 27) {
			if(pp.x < 72){
				roomScr.instance.plus(28);
				RoomUI.instance.setMode(3);
			}

			if(pp.y > 0.5f && pp.x < 76 && !gbText.active){
				gbText.SetActive(true);
			}
		}

		if (roomScr.progress == 28) {
			if (pp.x < 56) {
				roomScr.instance.plus (29);
			}
		}

		if (roomScr.progress == 29) {
			if (pp.x < 40) {
				roomScr.instance.plus (30);
			}
		}

		if (roomScr.progress == 30) {
			if (pp.x < 24) {
				roomScr.instance.plus (31);
			}
		}

		// time2 stamps the first frame at progress 35. Three seconds later the door is lowered and
		// progress and UI are cleared. Then the flags and saved year and fire values are zeroed,
		// this room and the girl are disabled, and level 0 is loaded.
		if (roomScr.progress == 35) {
			if (time2 == 0) {
				time2 = Time.time;
			}
			if (Time.time - time2 > 3) {
				lastDoor.transform.localPosition = new Vector3 (
						lastDoor.transform.localPosition.x,
					0.1f,
						lastDoor.transform.localPosition.z);
				roomScr.instance.plus (0);
				RoomUI.instance.clear ();
				black.SetActive (false);
				time = 0;
				time2 = 0;
				flag = false;
				flag30 = false;
				flagL = false;
				gameObject.SetActive (false);
				PlayerPrefs.SetInt ("year", 0);
				PlayerPrefs.SetInt ("fire", 0);
				girl.SetActive (false);
				roomScr.instance.loadlLevel (0);
			}
		}
		
		// The text is compared every frame but reassigned only when it differs from the text for
		// the current progress.
		if (roomScr.progress == 31 && lastText.text != LocScr.getText(49)) {
			lastText.text = LocScr.getText(49);
		}
		
		if (roomScr.progress == 32 && lastText.text != LocScr.getText(50)) {
			lastText.text = LocScr.getText(50);
		}
		
		if (roomScr.progress == 33 && lastText.text != LocScr.getText(51)) {
			lastText.text = LocScr.getText(51);
		}

		// Before progress 10, a corpse pushed past local x 156.5 is put back at (155.65, 1).
		if (roomScr.progress < 10) {
			if (corpse.transform.localPosition.x > 156.5f) {
				corpse.transform.localPosition = new Vector3 (155.65f, 1, 0);
			}
		}

		// Falling below y -7.5 switches RoomUI to mode 4, unless b_change is already showing.
		if (pp.y < -7.5f) {
			if (!RoomUI.instance.b_change.active) {
				RoomUI.instance.setMode (4);
			}
		}

		if (pp.x > 83 & pp.y < -2.5 && roomScr.progress != 26 && roomScr.progress != 27) {
				if (roomScr.instance.music.isPlaying) {
					roomScr.instance.music.Stop ();
				}
				// The girl appears at (85, -10) only the first time the player enters the pit
				// area, and buttonL is moved alongside her.
				if (!girl.active) {
					girl.SetActive (true);
					girl.transform.position = new Vector3 (85, -10, 0);
					buttonL.transform.localPosition = new Vector3 (167f, -11.5f, 0);
				}

				if (!RoomUI.instance.lastestLevel) {
					RoomUI.instance.lastestLevel = true;
				}
		}

		// The ending needs the player low in the pit between x 88 and 100, and the girl past x 88.
		if (pp.y < -10 && pp.x > 88 & pp.x < 100) {
			if (girlScr.instance.tr.position.x > 88) {
				flagEnd = true;
				RoomUI.instance.setBlack(true);
			}
		}

    if(flagEnd && roomScr.progress != 26)
        {
            // The fade adds 0.04 alpha per frame up to 1. flagRest makes sure restartGame is
            // scheduled only once, one second after the screen is fully black.
            alp += 0.04f;
            if(alp > 1)
            {
                alp = 1;
            }
            RoomUI.instance.setBlackAlp(alp);
            if(alp >= 1)
            {
                if (!flagRest)
                {
                    Invoke("restartGame", 1);
                }
                flagRest = true;
            }
        }
	}

    public void lldooropen() 
    {
        lastestDoor.goUp();
    }

	public void restartGame(){
		flagEnd = false;
		PlayerPrefs.SetInt ("year", 0);
		PlayerPrefs.SetInt ("fire", 0);
		Application.LoadLevel(2);
	}
}
