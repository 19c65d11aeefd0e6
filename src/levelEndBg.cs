/*
 * Fades every renderer in sr together with one shared colour. State 1 fades from opaque to clear
 * and state 2 from clear to opaque, and state 3 loads the scene with the next build index. state
 * starts at 1, so each scene opens with a fade-in.
 */
using UnityEngine;

public class levelEndBg : MonoBehaviour
{

    public SpriteRenderer[] sr;

    [HideInInspector]
    public int state = 1;

    /// <summary>
    /// At 0.016 per step, a full fade takes 63 physics steps, about 1.26 s at the default 0.02 s
    /// step.
    /// </summary>
    float speed = 0.016f;

    Color clr = Color.white;

    // Use this for initialization
    void Start()
    {

    }

    void FixedUpdate()
    {
        if (state == 1)
        {
            // Alpha changes once per step before the loop, so all renderers share it. The clamp
            // inside the loop only matters on the step that crosses.
            clr.a -= speed;
            for (int i = 0; i < sr.Length; i++)
            {
                if (clr.a <= 0)
                {
                    state = 0;
                    clr.a = 0;
                }

                sr[i].color = clr;
            }

        }

        if (state == 2)
        {
            clr.a += speed;
            for (int i = 0; i < sr.Length; i++)
            {
                if (clr.a >= 1)
                {
                    state = 3;
                    clr.a = 1;
                }
                sr[i].color = clr;
            }
        }

        if (state == 3)
        {

            // Resetting state first makes this branch run once.
            state = 0;

            Application.LoadLevel(Application.loadedLevel + 1);

            if (Application.loadedLevel == 9) {
                FindObjectOfType<levelUI>().GetComponent<levelUI>().showAdsVideo();
            }


        }


    }

}
