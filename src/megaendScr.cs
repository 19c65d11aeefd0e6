/*
 * Runs the closing screen. It schedules three localized lines on text at 3, 7 and 11 s and blanks
 * it at 15 s. Its buttons return to scene 0 or open an external page.
 */
using UnityEngine;

public class megaendScr : MonoBehaviour {

    public TextMesh text;
    

    // Use this for initialization
    void Start () {
        // A null first string is taken as no language set, so setLaguage(1) runs before the
        // scheduled getText calls.
        if (LocScr.getText(0) == null) LocScr.setLaguage(1);

        Invoke("do1", 3.0f);
        Invoke("do2", 7.0f);
        Invoke("do3", 11.0f);
        Invoke("do4", 15.0f);
        text.GetComponent<MeshRenderer>().sortingOrder = 7;

	}
	
	// Update is called once per frame
	void Update () {
		
	}


    public void clickEnd() {
        Application.LoadLevel(0);
    }

    public void clickRate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
    }

    public void do1()
    {
        text.text = LocScr.getText(80);
    }
    public void do2()
    {
        text.text = LocScr.getText(81);
    }
    public void do3()
    {
        text.text = LocScr.getText(82);
    }
    public void do4()
    {
        text.text = " ";
    }
}
