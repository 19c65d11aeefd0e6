/*
 * When an object named Player enters the trigger, tr moves to (22, 3, 0).
 */
using UnityEngine;

public class blockBonus : MonoBehaviour {

	public Transform tr;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.name=="Player"){
			tr.position = new Vector3(22,3,0);
		}
	}
}
