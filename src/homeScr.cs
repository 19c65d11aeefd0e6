/*
 * Shows doit while a Player-tagged collider is inside this trigger and hides it on exit; isOn
 * stops repeated enters or exits from acting twice.
 */
using UnityEngine;

public class homeScr : MonoBehaviour
{
	public GameObject doit;
	bool isOn;
	// Use this for initialization
	void Start ()
	{
		
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (isOn) {
			return;
		}
		if (other.tag == "Player") {
			isOn = true;
			doit.SetActive (true);
		}
	}

	void OnTriggerExit2D (Collider2D other)
	{
		if (!isOn) {
			return;
		}
		if (other.tag == "Player") {
			isOn = false;
			doit.SetActive (false);
		}
	}
}
