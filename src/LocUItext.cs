/*
 * Sets the attached Text to LocScr.getText(id) each time it is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocUItext : MonoBehaviour {
	public int id;

	void OnEnable()
	{
		GetComponent<Text>().text = LocScr.getText(id);
	}
	void Start () {
	
	}
	
	void Update () {
	
	}
}
