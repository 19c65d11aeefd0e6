/*
 * Deadly shape. On contact, the object named Player dies: it respawns at respawn when that is
 * non-zero, otherwise at the default point, and a non-zero dieId also calls refreshScr. Any other
 * Player-tagged object reloads the level for the current progress.
 */
using UnityEngine;

public class shapeScr : MonoBehaviour
{
	public int dieId;
	public Vector2 respawn = new Vector2 (0, 0);
	bool tch;
	void Start ()
	{
	
	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		// tch limits handling to one entry per frame.
		if (tch) {
			return;
		}
		tch = true;
		if (other.tag == "Player") {
			if (other.name == "Player") {
				if (dieId == 0) {
					if (respawn.x != 0 || respawn.y != 0) {
						PlayerScr.instance.die (respawn);
					} else {
						PlayerScr.instance.die ();
					}
				} else {
					PlayerScr.instance.die ();
					refreshScr.instance.refresh (dieId, respawn);
				}
			} else {
				roomScr.instance.loadlLevel (roomScr.progress);	
			}
		}
	}
	void Update ()
	{
		if (tch) {
			tch = false;
		}
	}
}
