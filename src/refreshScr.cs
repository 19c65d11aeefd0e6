/*
 * Resets puzzle objects and respawns the player. refresh(id, vec) handles a death: it respawns the
 * player at vec or at a fixed point, depending on the id and the progress, and may also move the
 * key or take it back. refresh() restores the objects of the current progress step, then always
 * reloads that level through roomScr. refresh(int) performs only the final-room reset for prog 1,
 * without reloading. objs is filled in the inspector and its indices 0 through 10 each have a
 * fixed role.
 */
using UnityEngine;

public class refreshScr : MonoBehaviour {


	public static refreshScr instance;
	public GameObject[] objs;
	/// <summary>
	/// Start copies the positions of objs[6] through objs[9], so that refresh() at progress 24 can
	/// put them back.
	/// </summary>
	private Vector3[] vect = new Vector3[4];

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		vect [0] = objs [6].transform.localPosition;
		vect [1] = objs [7].transform.localPosition;
		vect [2] = objs [8].transform.localPosition;
		vect [3] = objs [9].transform.localPosition;
	}

	public void refresh(int id, Vector2 vec)
	{
		// id 1 hands over to room3scr. ids 2 to 6 respawn the player through die.
		switch (id) {
		case 1:
			room3scr.instance.refresh();
			break;
		case 2:	
			PlayerScr.instance.die(vec);
			// The key is placed 2 units above the respawn point and stopped, so vec (10, 1) puts
			// it at (10, 3).
			superKeyScr.instance.tr.position = new Vector3(vec.x, vec.y + 2, 0);
			superKeyScr.instance.rb.velocity = new Vector2(0, 0);
			break;
		case 3:
			PlayerScr.instance.die(vec);
			// The key is moved only while room4scr.instance.flag4 is 0.
			if(room4scr.instance.flag4 == 0){
				superKeyScr.instance.tr.position = new Vector3(vec.x, vec.y + 2, 0);
				superKeyScr.instance.rb.velocity = new Vector2(0, 0);
			}
			break;
		case 4:	
			PlayerScr.instance.die(vec);
			// Takes the key from the player and has room5scr return it.
			PlayerScr.instance.removeKey();
			room5scr.instance.keyBack();
			break;
		case 5:	
			// The player respawns at vec only at progress 28; otherwise the fixed point (57.5,
			// 1.6) is used. id 6 works the same way with progress 30 and the point (27, -1.6).
			if(roomScr.progress == 28){
			PlayerScr.instance.die(vec);
				} else {
				 PlayerScr.instance.die(new Vector2(57.5f, 1.6f));	
				}
			break;
		case 6:	
			if(roomScr.progress == 30){
				PlayerScr.instance.die(vec);
			} else {
				PlayerScr.instance.die(new Vector2(27, -1.6f));	
			}
			break;
		
		}
	}

	public void refresh()
	{
		// Each progress check is independent. The reload at the end runs only after the objects
		// have been reset.
		if (roomScr.progress == 21) {
			objs [0].transform.localPosition = new Vector3 (25.3f, 0.85f, objs [0].transform.localPosition.z);
			objs [0].transform.rotation = Quaternion.Euler (0, 0, 0);
			objs [0].GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, 0);
		}

		if (roomScr.progress == 23) {
			// Clears the shared key state, takes the key from both characters, shows the key again
			// and resets door objs[1].
			MyConst.isKeyOn23 = 0;
			PlayerScr.instance.removeKey();
			girlScr.instance.removeKey();
			roomHscr.instance.keyOn23.SetActive(true);
			objs[1].GetComponent<roomDoor>().refresh();
		}

		if(roomScr.progress == 24){
			objs[6].transform.localPosition = vect[0];
			objs[7].transform.localPosition = vect[1];
			objs[8].transform.localPosition = vect[2];
			objs[9].transform.localPosition = vect[3];
		}

		// Takes the key from both characters, shows objs[3], resets door objs[2] and hides the
		// corpse.
		if(roomScr.progress == 26){
			PlayerScr.instance.removeKey();
			girlScr.instance.removeKey();
			objs[3].SetActive(true);
			objs[2].GetComponent<roomDoor>().refresh();
			CorpseScr.instance.gameObject.SetActive(false);
		}

		// Same reset as refresh(1): hides the corpse and puts objs[4] back upright and stopped at
		// (167.5, -2). It also places objs[5] and objs[10].
		if (roomScr.progress == 27) {
			CorpseScr.instance.gameObject.SetActive(false);
			objs[4].SetActive(true);
			objs[4].transform.rotation = Quaternion.Euler (0, 0, 0);
			objs[4].transform.localPosition = new Vector3(167.5f, -2, objs[4].transform.localPosition.z);
			objs[4].GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, 0);
			objs[5].transform.localPosition = new Vector3(167.5f, -2.3f, objs[5].transform.localPosition.z);
			objs[10].transform.localPosition = new Vector3(157f, 1, objs[10].transform.localPosition.z);
		}

		roomScr.instance.loadlLevel (roomScr.progress);
	}

	/// <summary>
	/// Only prog 1 does anything, and unlike refresh() it reloads no level.
	/// </summary>
	public void refresh(int prog){
		if (prog == 1) {
			CorpseScr.instance.gameObject.SetActive(false);
			objs[4].SetActive(true);
			objs[4].transform.rotation = Quaternion.Euler (0, 0, 0);
			objs[4].transform.localPosition = new Vector3(167.5f, -2, objs[4].transform.localPosition.z);
			objs[4].GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, 0);
			objs[5].transform.localPosition = new Vector3(167.5f, -2.3f, objs[5].transform.localPosition.z);
			objs[10].transform.localPosition = new Vector3(157f, 1, objs[10].transform.localPosition.z);
		}
	}
}
