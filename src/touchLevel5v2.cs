/*
 * Handles the fourth level-5 pickup without a collider. On any click during level 5, it checks the
 * pointer against its own position and, if close enough, sets flag5_4, plays ast when sound is on
 * and hides itself.
 */
using UnityEngine;

public class touchLevel5v2 : MonoBehaviour
{

    public AudioSource ast;

    // Use this for initialization
    void Start()
    {
        if (MyConst.flag5_4) gameObject.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetMouseButtonDown(0) && MyConst.playingLevel == 5)
        {
            // The distance is taken between mouse pixels and transform.position as is, divided by
            // screen width, so on a 1080-wide screen a hit needs less than 54 units.
            if (MyConst.dist(Input.mousePosition, transform.position) / Screen.width < 0.05f)
            {
                MyConst.flag5_4 = true;

                if (MyConst.sound != 0) ast.Play();

                gameObject.SetActive(false);

            }
        }

        

    }

}
