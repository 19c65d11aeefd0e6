/*
 * Acts as a press button on a collider. A press enlarges it by 0.25 in x and y, and leaving
 * restores the scale and cancels. Releasing over it plays sound 0 through worldScr and, when
 * isThis is set, activates go.
 */
using UnityEngine;

public class touchThisLevel : MonoBehaviour
{

    public bool isThis;

    Vector3 vec;

    public GameObject go;

    float f = 0.25f;

    bool exit;

    // Use this for initialization
    void Start()
    {
        vec = transform.localScale;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        exit = false;
        transform.localScale = new Vector3(vec.x + f, vec.y + f, vec.z);

    }

    void OnMouseExit()
    {
        exit = true;
        transform.localScale = vec;
    }

    void OnMouseUp()
    {
        // A release after leaving is ignored, and each new press clears exit again.
        if (exit) return;
        GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
        transform.localScale = vec;
        if (isThis) go.SetActive(true);
    }
}
