/*
 * Acts as a pressure plate. Once roomScr.progress reaches onIn, each physics step scans a fixed
 * rectangle above the button and presses it if any collider is there that is not the button
 * itself, not named "sensor", and not listed in miss; otherwise it releases. Press lowers the cap,
 * plays sound 2 and calls doStuff on the btnDo targets that are set. Unpress raises the cap and
 * calls undoStuff. The isPressed guards make both run only on a change of state.
 */
using UnityEngine;
using DG.Tweening;

public class gameButtonScr : MonoBehaviour
{
    public bool isPressed;
    private Transform btn_tr;
    private int i;
    public bool flag;
    private Vector3 pos;
    private Vector2 v1, v2;
    public int onIn;
    public GameObject[] miss;
	public btnDo stuff;
	public btnDo stuff2;

    void Awake()
    {
        // Child index 1 is the cap that moves, so the object needs at least two children.
        btn_tr = transform.GetChild(1);


    }
    void Start()
    {

        pos = transform.position;
        // The area is 1.8 wide and 0.4 tall, starting 0.1 above the pivot. For a button at (5, 2),
        // the corners are (4.1, 2.1) and (5.9, 2.5). It is computed once, so moving the button
        // later does not move the area.
        v1.x = pos.x - 0.9f;
        v2.x = pos.x + 0.9f;
        v1.y = pos.y + 0.1f;
        v2.y = pos.y + 0.5f;
    }
    public void Press()
    {
        if (isPressed)
        {
            return;
        }
        isPressed = true;
        var v = btn_tr.localPosition;
        v.y = 0.2f;
        btn_tr.localPosition = v;
        roomScr.instance.playSound(2);
        if (stuff!=null)
        {
			stuff.doStuff ();
        }
		if (stuff2!=null)
		{
			stuff2.doStuff ();
		}
    }
    public void Unpress()
    {
        if (!isPressed)
        {
            return;
        }
        isPressed = false;
        var v = btn_tr.localPosition;
        v.y = 0.3f;
        btn_tr.localPosition = v;
		if (stuff!=null)
		{
			stuff.undoStuff ();
		}
		if (stuff2!=null)
		{
			stuff2.undoStuff ();
		}


    }
    void FixedUpdate()
    {
        // Before progress reaches onIn, the button keeps whatever pressed state it already had.
        if (roomScr.progress<onIn)
        {
            return;
		}
        Collider2D[] colls = Physics2D.OverlapAreaAll(v1,v2);

        flag = false;
        for (int i = 0; i < colls.Length; i++)
        {
            if (colls[i].gameObject != gameObject)
            {
                if (colls[i].name != "sensor")
                {
                    // An empty miss array means any qualifying collider presses the button.
                    if (miss.Length == 0)
                    {
                        flag = true;
                    }
                    else
                    {
                        bool flag1 = false;
                        foreach(GameObject obj in miss)
                        {
                            if (colls[i].gameObject==obj)
                            {
                                flag1 = true;
                            }
                        }
                        if (!flag1)
                        {
                            flag = true;
                        }
                    }
                }
            }
        }
        if (flag)
        {
            if (!isPressed)
                Press();

        }
        if (isPressed)
        {
            if (!flag)
            {
                Unpress();
            }
        }

    }
}
