/*
 * Coordinates the final level from the _Scriptor object. flag is set by fakeGirl when the player
 * reaches her and cleared by disaper after her fade. It decides whether clkPause pauses the game
 * or starts the anim sequence, restores the girl, resets leb2 and swaps sounds. clkLight removes
 * the black overlay and frees both characters to move. goend freezes them, while goToMenu and
 * endAnim switch the closing objects and text.
 */
using UnityEngine;
using UnityEngine.UI;

public class lastLevelScr : MonoBehaviour
{

    public levelUI lui;
    public LevelEndBg2 leb2;
    /// <summary>
    /// Public so fakeGirl can set it. It is true only between the player reaching the girl and her
    /// fade finishing.
    /// </summary>
    public bool flag = false;
    public GameObject bg2;
    public GameObject anim;
    public GameObject pauseB, hintB;
    public GameObject bLight, black, light;
    public GameObject mus, sou, w1,w2,w3,w4,w5,w6;
    public GameObject boy,girl;
    public TextMesh tm;
    public AudioSource s1, s2;
    public bool isLight = false;

    private bool isMove = false;


    // Use this for initialization
    void Start()
    {
       
        
    }

    private void FixedUpdate()
    {
        if (isMove) {
            
        }
    }

    public void disaper() {
        leb2.state = 2;
        flag = false;
    }

    public void restart() {
        Application.LoadLevel(11);
    }

    public void clkPause() {

        if (!flag)
        {
            GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
            lui.pause.SetActive(true);
            // A timeScale of 0 halts physics and FixedUpdate-driven fades while the pause panel is
            // shown.
            Time.timeScale = 0;
        }
        else {
            GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
            anim.SetActive(true);
            boy.GetComponent<SpriteRenderer>().sortingOrder = 25;
            // Makes the girl fully opaque and clears isPass, so fakeGirl's fade stops and does not
            // reach disaper.
            girl.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            girl.GetComponent<SpriteRenderer>().sortingOrder = 25;
            girl.GetComponent<fakeGirl>().isPass = false;
            leb2.state = 0;
            // Undoes any earlier pause so the animation and physics run.
            Time.timeScale = 1;
            pauseB.SetActive(false);
            hintB.SetActive(false);

            // Swaps to s2 only if s1 is playing, so when s1 is silent no new sound starts here.
            if (s1.isPlaying) {
                s1.Stop();
                s2.Play();
            }

        }
    }


    public void endAnim() {
        tm.gameObject.GetComponent<MeshRenderer>().sortingOrder = 40;
        tm.color = Color.white;
        tm.text = LocScr.getText(79);
        
    }

    public void startMove() {
        mus.GetComponent<someStuffmove>().enabled = true;
        sou.GetComponent<someStuffmove>().enabled = true;
    }
    

    public void clkLight() {
        // Once the black overlay has been turned off below, later clicks return here, so the light
        // switch acts only once.
        if (!black.active) return;
        isLight = true;
        GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
      
        black.SetActive(false);
        light.SetActive(true);

        bLight.GetComponent<Image>().color = new Color(255,255,0,255);

        // Unblocking the boy and setting moveFor makes fakeGirl start copying his velocity each
        // frame.
        boy.GetComponent<lvlPlayerScr>().isBlock = false;
        girl.GetComponent<fakeGirl>().moveFor = true;
        
    }


    public void goToMenu() {
        w1.SetActive(true);
        w2.SetActive(false);

        w3.SetActive(false);
        w4.SetActive(true);

        w5.SetActive(false);
        w6.SetActive(false);
    }

    public void goend()
    {
        // Zeroing velocity and gravityScale holds both bodies in place. isBlock is set on the boy
        // as fakeGirl does when she blocks him.
        boy.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        boy.GetComponent<Rigidbody2D>().gravityScale = 0;

        girl.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        girl.GetComponent<Rigidbody2D>().gravityScale = 0;

        boy.GetComponent<lvlPlayerScr>().isBlock = true;

        isMove = true;
    }
}
