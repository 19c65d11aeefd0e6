/*
 * A trigger zone that, when entered, points 2D gravity one of four ways chosen by side, tells the
 * player to turn to match, then deactivates itself so it fires once per activation; Start rotates
 * the zone to match its side.
 */
using UnityEngine;

public class GravityChangerScr : MonoBehaviour {

	public int side;

	void Start () {
		if (side==0){}
		if (side==1) transform.rotation=new Quaternion(0,0,1,1);
		if (side==2) transform.rotation=new Quaternion(0,0,1,0);
		if (side==3) transform.rotation=Quaternion.Euler(0,0,-90);
	}

	void OnTriggerEnter2D (Collider2D other) {
		if (side==0){
			Physics2D.gravity=new Vector2(0,-9.81f);
			MyConst.isGravity=0;
			PlayerScr.instance.turnTo(0);
		}
		if (side==1){
			Physics2D.gravity=new Vector2(9.81f,0);
			PlayerScr.instance.turnTo(2);
		}
		if (side==2){
			Physics2D.gravity=new Vector2(0,9.81f);
			PlayerScr.instance.turnTo(3);
		}
		if (side==3){
			Physics2D.gravity=new Vector2(-9.81f,0);
			PlayerScr.instance.turnTo(1);
		}
		gameObject.SetActive(false);
	}

	void Update () {}
}
