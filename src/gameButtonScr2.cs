/*
 * Floor button that, once room progress reaches onIn, is pressed while collider go touches go2 and
 * released otherwise. Pressing lowers child 1 and calls doStuff on the linked btnDo targets;
 * releasing raises the child and calls undoStuff.
 */
using UnityEngine;

public class gameButtonScr2 : MonoBehaviour
{
	Transform btn_tr;


	public bool isPressed;
	public bool flag;

	public int onIn;
	
	public GameObject[] miss;
	public btnDo stuff;
	public btnDo stuff2;
	int i;
	Vector3 pos;
	Vector2 v1;
	Vector2 v2;
	public BoxCollider2D go;
	public BoxCollider2D go2;

	void Awake ()
	{
		// The moving cap must be child index 1.
		btn_tr = transform.GetChild (1);
	}

	void Start ()
	{
		pos = transform.position;
		v1.x = pos.x - 0.9f;
		v2.x = pos.x + 0.9f;
		v1.y = pos.y + 0.1f;
		v2.y = pos.y + 0.5f;
	
	}


	public void Press ()
	{
		// The guard makes Press run once per press, so repeated contact steps don't replay the
		// sound or call doStuff again.
		if (isPressed) {
			return;
		}
		isPressed = true;
		Vector3 vec = btn_tr.localPosition;
		vec.y = 0.2f;
		btn_tr.localPosition = vec;
		roomScr.instance.playSound (2);
		if (stuff != null) {
			stuff.doStuff ();
		}
		if (stuff2 != null) {
			stuff2.doStuff ();
		}
	}

	public void Unpress ()
	{
		if (!isPressed) {
			return;
		}
		isPressed = false;
		Vector3 vec = btn_tr.localPosition;
		vec.y = 0.3f;
		btn_tr.localPosition = vec;

		if (stuff != null) {
			stuff.undoStuff ();
		}
		if (stuff2 != null) {
			stuff2.undoStuff ();
		}
	}
	void FixedUpdate()
	{
		if(roomScr.progress < onIn)
		{
			return;
		}

		// Contact is polled every physics step, so touching alone decides the state and no enter
		// or exit events are needed.
		if(go.IsTouching(go2))
		{
			flag = true;
		}else
		{
			flag = false;
		}
		if(flag && !isPressed)
		{
			Press ();
		}else if(isPressed && !flag)
		{
			Unpress ();
		}
	}
}
