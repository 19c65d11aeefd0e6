/*
 * Pulses a sprite's alpha between about 0.5 and 1 each physics step. The first time an object
 * named Girl or Player enters its trigger, it calls goToMenu on the lastLevelScr found on
 * _Scriptor.
 */
using UnityEngine;

public class changeColors : MonoBehaviour
{

    SpriteRenderer sr;
    bool flag = false;
    Color clr = Color.white;

    float speed = 0.01f;

    // Use this for initialization
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "Girl" || other.name == "Player")
        {

            // flag keeps later entries from calling goToMenu again.
            if (!flag) {
                flag = true;
                GameObject.Find("_Scriptor").GetComponent<lastLevelScr>().goToMenu();

            }

        }
    }

    void FixedUpdate()
    {
        clr.a += speed;

        // Direction flips only after the step that crosses a bound, so alpha overshoots by one
        // step, for example reaching 1.01 before falling.
        if (clr.a < 0.5f || clr.a > 1) speed = -speed;

        sr.color = clr;
    }
}
