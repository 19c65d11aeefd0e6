/*
 * Acts as a clickable sprite. A press darkens it and leaving cancels. Releasing over it restores
 * the colour, plays both sounds when MyConst.sound is 1, and activates go.
 */
using UnityEngine;

public class doitLastLelvel : MonoBehaviour
{

    public AudioSource s1, s2;

    public GameObject go;
    SpriteRenderer sr;
    /// <summary>
    /// Set by OnMouseDown and cleared on exit, so a release counts only when the pointer stayed on
    /// the sprite since the press.
    /// </summary>
    bool flag = false;
    // Use this for initialization
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {

        flag = true;
        sr.color = new Color(0.3f, 0.3f, 0.3f);
    }

    void OnMouseExit()
    {
        sr.color = Color.white;
        flag = false;
    }

    void OnMouseUp()
    {
        if (!flag) return;
        sr.color = Color.white;
        flag = false;
        if (MyConst.sound == 1)
        {
            s2.Play();
            s1.Play();
        }
        go.SetActive(true);
    }
}
