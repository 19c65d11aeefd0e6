/*
 * Fills a TextMesh from LocScr by id on start and sets its sorting order; isMyText also restyles
 * it with the room's text color and a smaller size.
 */
using UnityEngine;

public class LocText : MonoBehaviour
{
	public int id;
	public bool isMyText;
	public int layer = 8;
	// Use this for initialization
	void Start ()
	{
		// A negative id keeps whatever text was set in the scene.
		if (id >= 0) {
			GetComponent<TextMesh> ().text = LocScr.getText (id);
		}
		GetComponent<MeshRenderer> ().sortingOrder = layer;
		if (isMyText) {
			GetComponent<TextMesh> ().color = roomScr.instance.myTextColor;
			GetComponent<TextMesh> ().characterSize = 0.5f;
			GetComponent<TextMesh> ().fontSize = 15;
		}
	}
}
