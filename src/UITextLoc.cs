/*
 * When enabled, fills a Text component with LocScr string id if the language differs from the one
 * last applied.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITextLoc : MonoBehaviour {

    public int id;

    /// <summary>
    /// It starts at 1, so with language 1 the text set in the scene is kept until the language
    /// changes.
    /// </summary>
    int l=1;

	void OnEnable () {
        if(MyConst.lang == 1 && l != 1)
        {
            GetComponent<Text>().text = LocScr.getText(id);
            l = 1;
        }
        if (MyConst.lang == 0 && l != 0)
        {
            GetComponent<Text>().text = LocScr.getText(id);
            l = 0;
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
