/*
 * Fades every sprite in sr together through one shared colour: state 1 takes alpha down to 0,
 * state 2 raises it to 1, then state 3 shows post 5 seconds later.
 */
using UnityEngine;

public class LevelEndBg2 : MonoBehaviour
{
	public SpriteRenderer[] sr;
	public GameObject post;
	
	[HideInInspector]
	public int state = 1;
	
	/// <summary>
	/// Changes alpha by 0.016 per physics step, so a full fade takes about 63 steps.
	/// </summary>
	float speed = 0.016f;
	private Color clr = Color.white;
	
	void Start()
	{

	}

	void FixedUpdate()
	{
		if(state == 1)
		{
			clr.a -= speed;
			for(int i = 0; i < sr.Length; i++)
			{
				if(clr.a <= 0)
				{
				state = 0;
				clr.a = 0;
				}
				sr[i].color = clr;
			}
		}
		
		if(state == 2)
		{
			clr.a += speed;
			for(int i = 0; i < sr.Length; i++)
			{
				if(clr.a >= 1)
				{
					state = 3;
					clr.a = 1;
				}
				sr[i].color = clr;
			}
		}
		
		if(state == 3)
		{
			state = 0;
			Invoke("actPost", 5);
		}
	}
	
	// вызывается через 5 секунд после полного проявления
	public void actPost()
	{
		post.SetActive(true);
	}
}
