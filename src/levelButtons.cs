/*
 * Level menu button that is tinted while held. When released over itself, it plays the click
 * through worldScr on _Scriptor, hides go1 and shows go2.
 */
using UnityEngine;

public class levelButtons : MonoBehaviour
{
	public GameObject go1;
	public GameObject go2;
	bool flag;
	SpriteRenderer sr;
	Color clr = new Color (0.4f, 0.6f, 0.4f);
	// Use this for initialization
	void Start ()
	{
		sr = GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnMouseDown ()
	{	
		flag = true;
		sr.color = clr;
	}

	void OnMouseExit ()
	{
		flag = false;
		sr.color = Color.white;
	}
	
	void OnMouseUp ()
	{
		// OnMouseExit clears flag, so a release after dragging off does nothing.
		if (!flag) {
			return;
		}
		GameObject.Find ("_Scriptor").GetComponent<worldScr> ().playSound (0);
		go1.SetActive (false);
		go2.SetActive (true);
		sr.color = Color.white;
	}
}
