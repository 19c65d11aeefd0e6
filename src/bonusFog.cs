/*
 * An empty component; Start and Update do nothing.
 */
using UnityEngine;

public class bonusFog : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
