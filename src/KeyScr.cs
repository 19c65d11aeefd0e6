/*
 * A collectible key: when a Player-tagged body touches it while canTake is set, it gives the key
 * to the girl or the player, hides itself and notifies other scripts; fullOn and onShelf switch it
 * between a falling solid body and a weightless trigger that cannot be taken.
 */
using UnityEngine;

public class KeyScr : MonoBehaviour {

	public bool is91;
	public bool canTake=true;
	public bool isMass=true;

	void Start () {
		if (!isMass) GetComponent<Rigidbody2D>().gravityScale=0;
	}

	void OnCollisionEnter2D(Collision2D coll){
		if (coll.gameObject.tag=="Player"&&canTake){
			if (coll.gameObject.name!="Girl") PlayerScr.instance.getKey();
			else girlScr.instance.getKey();
			gameObject.SetActive(false);
			if (roomScr.progress==23) MyConst.isKeyOn23=1;
			if (is91) room1Scr.instance.setText(LocScr.getText(91));
			if (partCore.instance!=null)
				partCore.instance.keySignal();
		}
	}

	public void fullOn(){
		canTake=true;
		isMass=true;
		GetComponent<BoxCollider2D>().isTrigger=false;
		GetComponent<Rigidbody2D>().gravityScale=1.0f;
	}

	public void onShelf(){
		canTake=false;
		isMass=false;
		GetComponent<BoxCollider2D>().isTrigger=true;
		GetComponent<Rigidbody2D>().gravityScale=0;
		// Velocity is zeroed because setting gravityScale to 0 alone leaves any speed already
		// gained from falling.
		GetComponent<Rigidbody2D>().velocity=new Vector2(0,0);
	}
}
