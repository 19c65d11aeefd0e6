/*
 * On the Player's first trigger entry, calls bonusWorldScr.fastNext with id and the vec
 * coordinates, then destroys itself.
 */
using UnityEngine;

public class nextView : MonoBehaviour
{
	public int id; // ид перемещение
	private bool isPass;
	public Vector2 vec;
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(!isPass && other.name == "Player")
		{
			isPass = true;
			GameObject.Find("_Scriptor").GetComponent<bonusWorldScr>().fastNext(id, vec.x, vec.y);
			Destroy(this.gameObject);
		}
	}
}
