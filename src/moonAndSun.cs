/*
 * Turns a dial that switches between day and night. Dragging horizontally rotates the parent.
 * Releasing locks input and plays a creak, and FixedUpdate then animates the dial: near the middle
 * it eases back to 90 degrees; past either side it swings to the far angle a1 or a2, calls
 * room5scr.dayGo once, then swings in from the opposite angle back to 90. Every physics step also
 * sets the alpha of room5scr's sunset from the parent's current angle.
 */
using UnityEngine;
using DG.Tweening;

public class moonAndSun : MonoBehaviour
{
    public static  moonAndSun instance;
    private Transform tr;
    private Transform tr2;
    private Vector3 vec;
	private Vector3 clkPos;
    private Vector3 startPos;
    private bool block;
    private int go;
    public float hod;
	public AudioSource sCreak;

    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        tr = transform;
		tr2 = transform.parent;
        vec = tr.localPosition;
    }

    void OnMouseDown()
    {
        if (block)
        {
            return;
        }
		clkPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        vec = tr.position;
        startPos = tr.position;


    }

    private float dx;
    void OnMouseDrag()
    {
        if (block)
        {
            return;
        }
        dx = clkPos.x - Camera.main.ScreenToWorldPoint (Input.mousePosition).x;
		

        // The angle is (1 - (x - 67) / 30) * 90. For example, x = 67 gives 90, x = 60 gives 111,
        // and x = 74 gives 69.
        vec.x =startPos.x - dx;
        dx = vec.x - 67;
        dx = (1 - dx / 30) * 90;
        tr2.rotation = Quaternion.Euler(0, 0, dx);
        // Above 95 the swing goes toward a1 and calls dayGo(false). Below 85 it goes toward a2 and
        // calls dayGo(true). Between 85 and 95 the dial just settles back to 90.
        if (dx > 95)
        {
            go = 1;
        }
        else if (dx < 85)
        {
            go = 2;
        }
        else
        {
            go = 3;
        }

    }
    void OnMouseUp()
    {
        block = true;
		if (MyConst.sound == 1) {
			sCreak.Play ();
		}
    }
    private float alp;
    public void FixedUpdate()
    {
        if (block)
        {
            
            if (go!=0)
            {
                
                if (go == 3)
                {
                    // hod rises by 0.05 per step, so settling takes 20 fixed steps. Lerping from
                    // the current dx each step makes the motion slow down as it nears 90.
                    hod += 0.05f;
                    dx = Mathf.Lerp(dx, 90, hod);
                    tr2.rotation = Quaternion.Euler(0, 0, dx);
                    if (hod>=1)
                    {
                        block = false;
                        hod = 0;
                        go = 0;
                    }
                }
				if (go == 1) {
					// Adding 0.025 per step gives 40 steps out to a1 and 40 more back. The hod -
					// 0.025 < 1 test is true only on the step where hod first reaches 1, so dayGo
					// fires exactly once.
					hod += 0.025f;
					if (hod >= 1 && hod - 0.025f < 1f) {
						room5scr.instance.dayGo (false);
					}
					if (hod < 1) {
						dx = Mathf.Lerp (dx, a1, hod);
						tr2.rotation = Quaternion.Euler (0, 0, dx);
					}
					if (hod >= 1 && hod < 2) {
						// The second half starts from a2, the opposite extreme, rather than from
						// the angle reached.
						dx = Mathf.Lerp (a2, 90, hod - 1f);
						tr2.rotation = Quaternion.Euler (0, 0, dx);
					}
					if (hod >= 2) {
						block = false;
						hod = 0;
						go = 0;
					}
				} else if (go == 2) {
					hod += 0.025f;
					if (hod >= 1 && hod - 0.025f < 1f) {
						room5scr.instance.dayGo (true);
					}
					if (hod < 1) {
						dx = Mathf.Lerp (dx, a2, hod);
						tr2.rotation = Quaternion.Euler (0, 0, dx);
					}
					if (hod >= 1 && hod < 2) {
						dx = Mathf.Lerp (a1, 90, hod - 1f);
						tr2.rotation = Quaternion.Euler (0, 0, dx);
					}
					if (hod >= 2) {
						block = false;
						hod = 0;
						go = 0;
					}
				}
                
            }
        }
		// Past 110 degrees, alpha is (d - 110) / 20; for example, 120 gives 0.5, and the alpha is
		// capped at 1 from 130. Below 70 it mirrors this. At exactly 70 or 110 none of the
		// branches runs, so the colour is left as it was.
		float d = Quaternion.ToEulerAngles(tr2.rotation).z * Mathf.Rad2Deg;
		if (d > 110f) {
			alp = (d - 110f)/20f;
			if (alp > 1f) alp = 1f;
			room5scr.instance.sunset.color = new Color (0, 0, 0, alp);
		}
		if (d < 70f) {
			alp = (70f - d)/20f;
			if (alp > 1f) alp = 1f;
			room5scr.instance.sunset.color = new Color (0, 0, 0, alp);
		}
		if (d > 70 && d < 110f) {
			if (room5scr.instance.sunset.color.a != 0f) {
				room5scr.instance.sunset.color = new Color (0, 0, 0, 0);
			}
		}
    }
    /// <summary>
    /// 140 lies on the go = 1 side (above 95) and 40 on the go = 2 side (below 85).
    /// </summary>
    private float a1=140, a2=40;
}
