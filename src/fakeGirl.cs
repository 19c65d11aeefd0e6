/*
 * Drives a follower character. When Player enters its trigger, it blocks the player, sets
 * lastLevelScr.flag and starts fading out. At zero alpha it calls lls.disaper and removes this
 * component. Once lastLevelScr.clkLight sets moveFor, Update copies the boy's velocity, drives the
 * animator and flip, and steps aside when overlapping him.
 */
using UnityEngine;

public class fakeGirl : MonoBehaviour
{
    public Camera cam;
    public int id;
    public lastLevelScr lls;
    public bool isMove = false;
    public bool isPass = false;

    private SpriteRenderer sr;
    public bool moveFor = false;
    public Rigidbody2D boy,girl;
    private Animator animator;
    private Color clr = Color.white;
    // Use this for initialization
    void Awake()
    {
        sr = GetComponent<SpriteRenderer>();
        // This replaces any girl assigned in the Inspector with this object's own Rigidbody2D.
        girl = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
    }

    void Start()
    {
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // isMove is only ever set to true, so only the first Player entry starts the sequence.
        if (isMove) return;
        if (other.name == "Player")
        {
            
            isMove = true;
            isPass = true;

            // With flag set, lastLevelScr.clkPause takes its other branch, which halts this fade
            // by clearing isPass.
            lls.flag = true;

            lls.boy.GetComponent<lvlPlayerScr>().isBlock = true;
        }
        
    }

    void FixedUpdate()
    {
        if (isPass)
        {
            // At 0.005 per step from 1, the fade takes 200 physics steps, 4 seconds at the default
            // 0.02 s step.
            clr.a -= 0.005f;
            if (clr.a <= 0) {
                clr.a = 0;
                isPass = false;
                lls.disaper();
                // Destroy(this) removes only this component, so the GameObject and its sprite
                // remain.
                Destroy(this);
            }
            sr.color = clr;
        }
    }



    void Update() {

        if (moveFor)
        {
             // Vertical velocity is copied only while the boy rises faster than 0.1, so she jumps
             // with him but otherwise falls under her own gravity.
             if (boy.velocity.y > 0.1f)
            {
                girl.velocity = boy.velocity;
            } else
            {
                girl.velocity = new Vector3(boy.velocity.x, girl.velocity.y);
            }
            animator.SetFloat("speed", Mathf.Abs(girl.velocity.x));
            // flipX is true while moving right and false while moving left. At zero x speed she
            // keeps her last facing.
            if (girl.velocity.x < 0 && sr.flipX == true) {
                sr.flipX = false;

            }
            if (girl.velocity.x > 0 && sr.flipX == false)
            {
                sr.flipX = true;

            }
            // Within 0.2 in x, a coin flip shifts her 0.2 left or right so the two bodies
            // separate.
            if (Mathf.Abs(boy.transform.position.x - transform.position.x) < 0.2f) {
                if (Random.value < 0.5f)
                {
                    transform.position = new Vector3(transform.position.x + 0.2f, transform.position.y, transform.position.z);
                }
                else {
                    transform.position = new Vector3(transform.position.x - 0.2f, transform.position.y, transform.position.z);

                }
            }

        }

    }

}
