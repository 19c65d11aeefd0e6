/*
 * When a Player-tagged collider enters this trigger, moves the player instance to a fixed point.
 */
using UnityEngine;

public class ReturnScr : MonoBehaviour {
	
	void Start () {}

	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag==("Player")){
			PlayerScr.instance.transform.position=
				new Vector3(-9.38f,0,0);
		}
	}
}
