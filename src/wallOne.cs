/*
 * On the first stuff-tagged trigger contact, plays a sound and swaps wall2 for wall1; isBoom keeps
 * the trigger to one swap.
 */
using UnityEngine;

public class wallOne : MonoBehaviour {

	public GameObject wall1;
	public GameObject wall2;

	private bool isBoom;

	void Start () {
	}

	void OnTriggerEnter2D (Collider2D coll) {
		if (coll.tag=="stuff"&&!isBoom){
			isBoom=true;
			boom();
		}
	}

	public void boom(){
		roomScr.instance.playSound(1);
		wall2.SetActive(false);
		wall1.SetActive(true);
	}
}
