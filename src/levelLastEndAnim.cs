/*
 * On enable, moves g1 and g2 alternately 2 units right every 0.1 s and loads scene 12 once g1's x
 * passes 7. Meanwhile, FixedUpdate fades the girl and boy sprites from opaque to clear by 0.02 per
 * physics step.
 */
using UnityEngine;

public class levelLastEndAnim : MonoBehaviour {

    public GameObject g1,g2;

    Transform go1, go2;

    public SpriteRenderer girl, boy;

    Vector3 v1,v2;

    Color clr = Color.white;

	// Use this for initialization
	void Awake () {
        go1 = g1.transform;
        go2 = g2.transform;

        v1 = go1.localPosition;
        v2 = go2.localPosition;
    }

    private void OnEnable()
    {
        do1();
    }

    void FixedUpdate () {
		if (clr.a >= 0)
        {
            clr.a -= 0.02f;
            if (clr.a < 0) clr.a = 0.0f;
            girl.color = clr;
            boy.color = clr;
        }
	}


    public void do1() {
        // Both steps test only v1, so g2's position never ends the loop. From x 0, g1 goes 2, 4,
        // 6, 8, and the next call loads the scene.
        if (v1.x > 7)
        {
            Application.LoadLevel(12);
            return;
        }

            v1.x += 2f;
        go1.localPosition = v1;
        Invoke("do2", 0.1f);
    }
    public void do2()
    {
        if (v1.x > 7)
        {
            Application.LoadLevel(12);
            return;
        }

        v2.x += 2f;
        go2.localPosition = v2;
        Invoke("do1", 0.1f);
    }

    

}
