/*
 * When a Player-tagged object enters the trigger, stores the player's position in static lastPos,
 * then loads the scene named nextLevel.
 */
using UnityEngine;

public class EndLevelScr : MonoBehaviour {

    public static Vector2 lastPos;

	//куда надо перейти
	public string nextLevel;
	void Start ()
	{
		
	}
	void OnTriggerEnter2D (Collider2D other){
		if(other.tag=="Player"){
			loadNext();
		}
	}
	public void loadNext(){
        lastPos = PlayerScr.instance.transform.position;
		Application.LoadLevel(nextLevel);
	}
}
