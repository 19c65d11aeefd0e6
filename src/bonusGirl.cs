/*
 * On the Player's first entry into the trigger, passes id to bonusWorldScr.next, then fades the
 * sprite out and destroys the object.
 */
using UnityEngine;

public class bonusGirl : MonoBehaviour
{

	public int id; // ид следующего события
	private bool isPass;
	
	private SpriteRenderer sr;
	private Color clr = Color.white;
	private float alp = 1.0f;
	
	void Awake()
	{
		
	}

	void Start()
	{
		sr = GetComponent<SpriteRenderer>();
	}

	void FixedUpdate()
	{
		if(isPass && clr.a > 0) // тригер пройден - растворяемся
		{
			// At 0.05 per physics step, the fade takes about 20 steps.
			clr.a -= 0.05f;
			// Clamping to exactly 0 lets the equality check below fire.
			if(clr.a < 0) clr.a = 0.0f;
			sr.color = clr;
			if(clr.a == 0) Destroy(this.gameObject);
		}
	}
	
	void OnTriggerEnter2D(Collider2D other) 
	{
		if(!isPass && other.name == "Player" )
		{
			isPass = true;
			GameObject.Find("_Scriptor").GetComponent<bonusWorldScr>().next(id);
		}
	}
}
