/*
 * Shows the girl once all four level-5 flags set by touchLevel5 and touchLevel5v2 are true. On
 * destroy it clears those flags only if worldScr on _Scriptor reports isPass, so progress on an
 * unfinished level is kept.
 */
using UnityEngine;

public class level5scr : MonoBehaviour
{

    public GameObject girl;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (MyConst.flag5_1 && MyConst.flag5_2 && MyConst.flag5_3 && MyConst.flag5_4)
        {
            girl.SetActive(true);
        }
    }

    void OnDestroy()
    {
        if (MyConst.flag5_1 && MyConst.flag5_2 && MyConst.flag5_3 && MyConst.flag5_4 && GameObject.Find("_Scriptor").GetComponent<worldScr>().isPass)
        {
            MyConst.flag5_1 = false;
            MyConst.flag5_2 = false;
            MyConst.flag5_3 = false;
            MyConst.flag5_4 = false;

        }
    }
}
