/*
 * Controls a pushable pot whose plant grows in stages. setState swaps tree1 for tree2, raises
 * tree2 to y1, y2 or y3, and raises the Rigidbody2D mass to 1, 25, 40 or 50. If the player is
 * level with the pot, it also lifts the player to a matching height. Each frame Update clamps the
 * pot's x within minMaxX and, when sound is on, loops sMove while the pot moves sideways faster
 * than 0.1.
 */
using UnityEngine;
using DG.Tweening;

public class gorshokScr : MonoBehaviour
{
    public GameObject tree1,tree2;
    public float y1,y2,y3;
    public Vector2 minMaxX;
    Transform tr;
    Rigidbody2D rb;
    private Vector3 vec,vec2;
    public bool isOn;
	public AudioSource sMove;

   
    void Awake()
    {
        tr = transform;
        rb = GetComponent<Rigidbody2D>();

    }

    void Start()
    {
        vec = tr.localPosition;
        // Only the y of vec2 is changed later, so tree2 keeps its starting local x and z.
        vec2 = tree2.transform.localPosition;

    }
    public void setState(int id)
    {
        if (id == 1)
        {
            tree1.SetActive(true);
            tree2.SetActive(false);
            rb.mass = 1;
        }
        if (id==2)
        {
			// When MyConst.equal accepts the player's x and the pot's x with tolerance 0.6, the
			// player is moved up so the taller plant does not overlap them.
			if (MyConst.equal (PlayerScr.instance.tr.position.x, tr.position.x, 0.6f)) {
				PlayerScr.instance.SetY (22f);
			}
                tree1.SetActive(false);
            tree2.SetActive(true);
            vec2.y = y1;
            tree2.transform.localPosition = vec2;
            rb.mass = 25;
        }
        if (id == 3)
        {
			if (MyConst.equal (PlayerScr.instance.tr.position.x, tr.position.x, 0.6f)) {
				PlayerScr.instance.SetY (22.5f);
			}
			// States 3 and 4 leave tree2's active flag unchanged, so tree2 is visible only if an
			// earlier call such as state 2 activated it.
			tree1.SetActive(false);
           
            vec2.y = y2;
            tree2.transform.localPosition = vec2;
            rb.mass = 40;

        }
        if (id == 4)
        {
			if (MyConst.equal (PlayerScr.instance.tr.position.x, tr.position.x, 0.6f)) {
				PlayerScr.instance.SetY (23.3f);
			}
			tree1.SetActive(false);
            
            vec2.y = y3;
            tree2.transform.localPosition = vec2;
            rb.mass = 50;
        }

    }


    // Update is called once per frame
    void Update()
    {
        // vec was captured in Start and only its x is changed, so clamping also snaps y and z back
        // to their starting values.
        if (tr.localPosition.x < minMaxX.x)
        {
            vec.x =minMaxX.x;
            tr.localPosition = vec;
        }
        if (tr.localPosition.x > minMaxX.y)
        {
            vec.x = minMaxX.y;
            tr.localPosition = vec;
        }
		// With sound off, sMove is neither started nor stopped here, so a sound that is already
		// playing keeps playing.
		if (MyConst.sound == 0) {
			return;
		}
		if (Mathf.Abs (rb.velocity.x) > 0.1f) {
			if (!sMove.isPlaying) {
				sMove.Play ();
			}
		} else {
			if (sMove.isPlaying) {
				sMove.Stop ();
			}
		}
    }
}
