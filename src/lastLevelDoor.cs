/*
 * Shows but while Player is inside the trigger and hides it when Player leaves. goend activates
 * g1, deactivates every object in gos and then calls goend on lastLevelScr.
 */
using UnityEngine;

public class lastLevelDoor : MonoBehaviour
{

    public GameObject g1;

    public GameObject but;

    public GameObject[] gos;

    bool isMove = false;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Ignores repeated enter events while the player is inside. Exit clears the guard, so
        // re-entering shows the button again.
        if (isMove) return;
        if (other.name == "Player")
        {
            isMove = true;
            but.SetActive(true);

        }

    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.name == "Player")
        {
            isMove = false;
            but.SetActive(false);
        }

    }

    public void goend()
    {
        g1.SetActive(true);

        for (int i = 0;i< gos.Length;i++)
        {
            gos[i].SetActive(false);
        }


        GameObject.Find("_Scriptor").GetComponent<lastLevelScr>().goend();

    }
}
