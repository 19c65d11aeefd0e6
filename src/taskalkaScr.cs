using UnityEngine;

public class taskalkaScr : MonoBehaviour
{
	
	public Transform tr;
	public Rigidbody2D rb;
	public lvlPlayerScr lps;
	
	private Vector3 vec = new Vector3(0, 0, 0);
	private bool flag; // true если тащим мышкой. иначе ничего не делаем
	private float spd = 7;

	void Start()
	{
	
	}

	void Update()
	{
		transform.position = new Vector3(tr.position.x, tr.position.y, -1);
		if(flag)
		{
			vec = Camera.main.ScreenToWorldPoint(Input.mousePosition); // где мышка на экране
			rb.velocity = new Vector2(spd * (vec.x - tr.position.x), spd * (vec.y - tr.position.y));
		}
	}

	void OnMouseDown()
	{
		flag = true;
		rb.gravityScale = 0; // пока тащим - гравитацию отключаем
		lps.myBlock = true;
	}
	
	void OnMouseUp()
	{
		flag = false;
		lps.myBlock = false;
		rb.velocity = new Vector2(0, 0);
		rb.gravityScale = 1; // возвращаем гравитацию
	}
	
	void OnMouseDrag()
	{
	
	}

}
