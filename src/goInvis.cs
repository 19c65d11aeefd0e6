/*
 * Waits delay seconds after Awake, then lowers the sprite's alpha by speed each physics step until
 * it reaches zero, then stops.
 */
using UnityEngine;

public class goInvis : MonoBehaviour
{

    public float speed;
    public float delay;

    Color clr;
    SpriteRenderer sr;
    float nt;
    bool flag = false;

    void Awake()
    {
        
        nt = Time.time;
        sr = GetComponent<SpriteRenderer>();
        clr = sr.color;
    }

    void FixedUpdate()
    {
        // flag is set when alpha is clamped to 0. Without it, the clr.a >= 0 test would keep
        // passing at exactly 0.
        if (flag) return;

        if (Time.time - nt < delay) return;

        if (clr.a >= 0)
        {
            clr.a -= speed;
            if (clr.a < 0)
            {
                clr.a = 0;
                flag = true;
            }
            sr.color = clr;
        }
    }
}
