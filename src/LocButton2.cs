/*
 * Swaps the Image sprite between two language variants according to MyConst.lang, both when the
 * object is enabled and whenever other code calls refresh.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocButton2 : MonoBehaviour {

    public Sprite rus;
    public Sprite eng;

    /// <summary>
    /// Holds the last language applied. It starts at 0, so with lang 0 nothing is assigned and the
    /// Image keeps the sprite set in the scene.
    /// </summary>
    int l;

	void OnEnable() {
        if (MyConst.lang == 1 && l != 1)
        {
            GetComponent<Image>().sprite = rus;
            l = 1;
        }
        if (MyConst.lang == 0 && l != 0)
        {
            GetComponent<Image>().sprite = eng;
            l = 0;
        }
	}

    public void refresh() {
        if (MyConst.lang == 1 && l != 1)
        {
            GetComponent<Image>().sprite = rus;
            l = 1;
        }
        if (MyConst.lang == 0 && l != 0)
        {
            GetComponent<Image>().sprite = eng;
            l = 0;
        }
    }
}
