/*
 * Kills a grounded player who enters this trigger, respawning them at restartPos and hiding the
 * corpse.
 */
using UnityEngine;

public class liftShape : MonoBehaviour
{
	public Vector2 restartPos;
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.tag == "Player" && PlayerScr.instance.isGrounded) {
			PlayerScr.instance.die (restartPos);
			CorpseScr.instance.gameObject.SetActive (false);
		}
	}
}
