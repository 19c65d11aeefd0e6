/*
 * Collects one of the first three level-5 pickups when tapped during level 5 by setting the flag
 * matching id, playing aus and hiding the object. Start hides it again if its flag is already set,
 * so collected items stay gone when the scene reloads.
 */
using UnityEngine;

public class touchLevel5 : MonoBehaviour
{

    public int id;

    public AudioSource aus;

    // Use this for initialization
    void Start()
    {
        if (id == 1 && MyConst.flag5_1) gameObject.SetActive(false);
        if (id == 2 && MyConst.flag5_2) gameObject.SetActive(false);
        if (id == 3 && MyConst.flag5_3) gameObject.SetActive(false);


    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        print(MyConst.playingLevel);
        if (MyConst.playingLevel == 5)
        {
            // An id other than 1 to 3 sets no flag but still plays and hides.
            if (id == 1) MyConst.flag5_1 = true;
            if (id == 2) MyConst.flag5_2 = true;
            if (id == 3) MyConst.flag5_3 = true;
            aus.Play();
            gameObject.SetActive(false);
        }
    }

    void OnMouseExit()
    {

    }

    void OnMouseUp()
    {

    }
}
