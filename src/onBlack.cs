/*
 * On enable, stops the animator, shows go1 and go2, and sets the final text through
 * lastLevelScr.endAnim. It then starts two independent flicker loops over lags. Each loop holds an
 * index different from the other's and blinks that object as many times as its counter says. It
 * then waits 3 to 15 s, picks a new index and count, and repeats.
 */
using UnityEngine;


public class onBlack : MonoBehaviour {

    public GameObject go1,go2,lls;
    public Animator anmtr;
    public GameObject[] lags;

    bool inLag = false;
    bool flag = false;

    int i = 1;
    int t = 1;

    int ii = 1;
    int tt = 1;

    // Use this for initialization
    void Start () {
        
        
	}

    private void OnEnable()
    {
        anmtr.enabled = false;
        go1.SetActive(true);
        go2.SetActive(true);


        lls.GetComponent<lastLevelScr>().endAnim();

        // i and ii are kept different so the two loops never toggle the same object.
        i = Random.Range(0, lags.Length);
        while(ii==i) ii = Random.Range(0, lags.Length);

        // Integer Random.Range excludes the max, so the first counts are 0 to 6, and a 0 skips
        // straight to choosing a new target. Later counts are 1 to 4.
        t = Random.Range(0, 7);
        tt = Random.Range(0, 7);

        Invoke("goLag", Random.value * 3);
        Invoke("goLags",Random.value*5);
    }

    // Update is called once per frame
    void Update () {

    }

    public void goLag() {
        if (t > 0)
        {
            lags[i].SetActive(false);
            // enab turns the object back on, decrements t and calls goLag 0.1 s later, so each
            // blink is 0.1 s off and 0.1 s on.
            Invoke("enab", 0.1f);
        } else
        {
            i = Random.Range(0, lags.Length);
            while (i == ii) i = Random.Range(0, lags.Length);
            t = Random.Range(1, 5);
            // Random.value * 12 + 3 gives a pause of 3 to 15 s before the next burst.
            Invoke("goLag", Random.value * 12 + 3);
        }
    }

    public void enab() {
        lags[i].SetActive(true);
        t--;
        Invoke("goLag", 0.1f);
    }


    public void goLags()
    {
        if (tt > 0)
        {
            lags[ii].SetActive(false);
            Invoke("enabs", 0.1f);
        }
        else
        {
            ii = Random.Range(0, lags.Length);
            while (ii == i) ii = Random.Range(0, lags.Length);
            tt = Random.Range(1, 5);
            Invoke("goLags", Random.value * 12 + 3);
        }
    }

    public void enabs()
    {
        lags[ii].SetActive(true);
        tt--;
        Invoke("goLags", 0.1f);
    }

}
