/*
 * Blinks go on and off on a timed schedule. Start queues do1 after times[0], then do1 and do2
 * alternate, each taking its delay from the next times entry until the index reaches times.Length.
 */
using UnityEngine;

public class lagAnimButton : MonoBehaviour
{

    public GameObject go;

    public bool notMove;

    public Vector3[] vects;
    public float[] times;

    int i = 0;


    // Use this for initialization
    void Start()
    {
        i = 0;
        Invoke("do1", times[i]);
        i++;
    }

    void FixedUpdate()
    {

    }

    public void do1()
    {
        if (i >= times.Length) return;
        go.SetActive(true);
        if (!notMove)
        {
            // do1 always runs with an odd i, so only odd entries of vects are used. For example,
            // with 4 times, go appears at vects[1], then vects[3], and is left active.
            go.transform.localPosition = vects[i];
        }
        Invoke("do2", times[i]);
        i++;
    }

    public void do2()
    {
        if (i >= times.Length) return;
        go.SetActive(false);
        Invoke("do1", times[i]);
        i++;
    }
}
