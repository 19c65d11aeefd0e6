/*
 * On Awake, fills a w by h grid with copies of go spaced by go's x scale and centred near the
 * origin.
 */
using UnityEngine;

public class platno : MonoBehaviour {

    public GameObject go;
    public int w;
    public int h;

    void Awake() {

        float size = go.transform.localScale.x;

        for (int j = 0; j < w; j++)
        {
            for (int i = 0; i < h; i++)
            {
                // w / 2 is integer division, so w 5 gives columns from -2 to 2 times size, while
                // even counts sit one cell off centre; w 4 gives -2 to 1.
                Instantiate(go, new Vector3((j - w/2) * size, (i- h / 2) * size, 0), Quaternion.identity);
            }
        }
        
    }



	// Update is called once per frame
	void Update () {
		
	}
}
