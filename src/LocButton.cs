using UnityEngine;

public class LocButton : MonoBehaviour {

    public Sprite[] rus, eng;

    int l;

    void OnEnable() {
        if (MyConst.lang == 1 && l != 1)
        {
            GetComponent<buttonAnim>().text = rus;
            l = 1;
        }
        if (MyConst.lang == 0 && l != 0)
        {
            GetComponent<buttonAnim>().text = eng;
            l = 0;
        }
    }

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
