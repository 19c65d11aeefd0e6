/*
 * Runs a room with a lift and a key. The button's pressed state moves the lift between vec1 and
 * vec2 each physics step. When the lift is at the top with the player above y 5.5, it hides the
 * key, calls room4scr.doit, hides floors 0 and 4 and any corpse, and calls roomScr.plus. In room
 * 2, a tap near a player who holds the key drops it: the key follows the clamped pointer as a
 * trigger until release, then becomes solid. refresh puts the key, the player and the button back.
 */
using UnityEngine;

public class room3scr : MonoBehaviour
{
    public static room3scr instance;
    public GameObject button;
    public GameObject lift;
    private gameButtonScr gbs;
    private float speed = 0.1f;
    public GameObject key;
    public GameObject key1;
    private Vector3 vec1;
    private Vector3 vec2;
    private Vector3 vec3;
    private TextMesh tm;
    public GameObject text;
    void Awake()
    {
        instance = this;

        gbs = button.GetComponent<gameButtonScr>();
        tm = text.GetComponent<TextMesh>();
    }
    public void setText(string str_for_text)
    {
        tm.text = str_for_text;
    }
    void Start()
    {
        // The two lift stops differ only in y, by 9 units. At 0.1 per fixed step, a full trip
        // takes 90 steps.
        vec1 = new Vector3(-17.3f,3.58f,0);
        vec2 = new Vector3(-17.3f, 12.58f, 0);

        text.GetComponent<MeshRenderer>().sortingOrder = 8;
        setText(LocScr.getText(15));
    }
    public void refresh()
    {
        key1.SetActive(true);
        key.SetActive(false);
        PlayerScr.instance.removeKey();
        PlayerScr.instance.transform.position = new Vector3(-25, 0.5f, 0);
        key.transform.rotation = Quaternion.Euler(0, 0, 0);
        if (gbs.isPressed)
        {
            gbs.Unpress();
        }
    }
    private bool drop;
    void Update()
    {
		if (roomScr.nowRoom == 2) {
			// If the player climbs above y 3 while the key is still a trigger, dragging ends and
			// the key becomes solid in place.
			if (PlayerScr.instance.tr.position.y > 3f && key.GetComponent<BoxCollider2D>().isTrigger)
			{
				drop = false;
				key.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
				key.GetComponent<BoxCollider2D>().isTrigger = false;
				return;
			}
			if (Input.GetMouseButtonDown(0))
			{
				// The tap counts only if MyConst.equal accepts the pointer's world position
				// against the player's with 1.5, and only if the player holds the key.
				if (MyConst.equal(Camera.main.ScreenToWorldPoint(Input.mousePosition), PlayerScr.instance.tr.position, 1.5f))
				{
					if (PlayerScr.instance.isKey())
					{
						PlayerScr.instance.removeKey();
						drop = true;
						key.SetActive(true);
						key.transform.rotation = Quaternion.Euler(0, 0, 0);
						key.GetComponent<BoxCollider2D>().isTrigger = true;
					}
				}

			}
		}
        // This runs regardless of nowRoom, so a drag already in progress keeps following the
        // pointer.
        if (drop)
        {
            vec3 = Input.mousePosition;

            // The pointer is clamped in screen space to 10 to 90 percent of SCR_W and 28 to 80
            // percent of SCR_H. With SCR_W set to 1000, for example, x stays between 100 and 900.
            vec3.x = Mathf.Clamp(vec3.x, MyConst.SCR_W * 0.1f, MyConst.SCR_W * 0.9f);
            vec3.y = Mathf.Clamp(vec3.y, MyConst.SCR_H * 0.28f, MyConst.SCR_H * 0.8f);

            vec3 = Camera.main.ScreenToWorldPoint(vec3);
            // ScreenToWorldPoint gives back the camera's depth, so z is zeroed to keep the key on
            // the 2D plane.
            vec3.z = 0;
            key.transform.position = vec3;
        }
        if (Input.GetMouseButtonUp(0))
        {
            if (drop)
            {
                drop = false;
                key.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                key.GetComponent<BoxCollider2D>().isTrigger = false;
            }
        }
    }
    void FixedUpdate()
    {
        if (gbs.isPressed)
        {
            // Only y is compared. MoveTowards lands exactly on the target, so the lift stops
            // moving once it arrives.
            if (lift.transform.localPosition.y != vec2.y)
            {
                lift.transform.localPosition = Vector3.MoveTowards(lift.transform.localPosition, vec2, speed);
            }
            else
            {
				// floors[0] is deactivated inside this block, so the check on its active flag
				// makes the block run only once.
				if (PlayerScr.instance.tr.position.y > 5.5f &&roomScr.instance.floors[0].active) {
					key.SetActive (false);
					room4scr.instance.doit ();
					roomScr.instance.floors [0].SetActive (false);
					roomScr.instance.floors [4].SetActive (false);
					if (CorpseScr.isShow) {
						CorpseScr.instance.gameObject.SetActive (false);
					}
					roomScr.instance.plus ();
				}
            }
        }
        else
        {
            if (lift.transform.localPosition.y != vec1.y)
            {
                lift.transform.localPosition = Vector3.MoveTowards(lift.transform.localPosition, vec1, speed);
            }
        }
    }
}
