/*
 * Drives the companion character through its Rigidbody2D. Callers set a walking intent with
 * goLeft, goRight and goStop and request jumps through jump. FixedUpdate turns that intent into
 * velocity along the axis chosen by gameSide. Each physics step it also re-derives isGrounded from
 * an overlap circle at m_GroundCheck, counts down a short jump lockout, clamps speed and updates
 * the animator. The key flag and the visible myKey object are always switched together by getKey
 * and removeKey. Other scripts reach the companion through the static instance.
 */
using UnityEngine;
using UnityEngine.UI;
public class girlScr : MonoBehaviour
{
    const float k_GroundedRadius = .2f; // Radius of the overlap circle to determine if grounded
	/// <summary>
	/// Assigned in Awake, so it points at the most recently awakened companion.
	/// </summary>
	public static girlScr instance;

	[HideInInspector] public Transform tr;
	[HideInInspector] public Rigidbody2D rb;
	public GameObject myKey;

	public float speed;
	public float jumpPower;
	public int gameSide; // 0 - bottom;  1 = right

	private bool key;
	public bool isGrounded;            // Whether or not the player is grounded.
	public Transform m_GroundCheck;    // A position marking where to check if the player is grounded.	
	private bool isDie;
	private bool m_FacingRight = true;  // For determining which way the player is currently facing.
	
	private float mySpeed;
	private bool isJump;
	/// <summary>
	/// Counts physics steps since the last jump while isJump is set.
	/// </summary>
	private int jc;

	private Animator animator;

    float maxSpeed = 9f;

	void Awake()
	{
		instance = this;
		tr = transform;
		rb =GetComponent<Rigidbody2D> ();
		isGrounded = false;
		animator = GetComponent<Animator> ();
	}

	// Use this for initialization
	void Start ()
	{	
	}

	void FixedUpdate()
	{
		// Jump lockout: jc rises once per physics step, and on the 11th step it exceeds 10, resets
		// to 0 and clears isJump.
		if (isJump) {
			jc ++;
			if (jc > 10) {jc = 0; isJump = false;}
		}
		
		Collider2D[] colliders = Physics2D.OverlapCircleAll (m_GroundCheck.position, k_GroundedRadius);
		// Cleared before the scan, so the character is grounded only if some collider overlaps
		// this step. Its own object and anything tagged "Player" or "noJump" never count, and
		// "hut" counts only while hutScr.instance.isEnable is true.
		isGrounded = false;
        for (int i = 0; i < colliders.Length; i++)
        {
            if (colliders[i].gameObject != gameObject && colliders[i].gameObject.tag != "Player" && colliders[i].gameObject.tag != "noJump")
            {
                if(colliders[i].gameObject.tag != "hut")
                 isGrounded = true;
               else
                {  if(hutScr.instance.isEnable)
                    isGrounded = true;
                }

            }
        }
        
		// Velocity is written only while there is a walking intent, so a stopped character is left
		// to physics. With gameSide 1 the walking speed drives the y axis instead of x.
		if (mySpeed != 0) {
			if (gameSide == 0) {
				rb.velocity = new Vector2 (mySpeed, rb.velocity.y);
			} else if (gameSide == 1) {
				rb.velocity = new Vector2 (rb.velocity.x, mySpeed);
			}
		}
        // Caps rightward speed at maxSpeed (9).
        if (rb.velocity.x > maxSpeed)
            rb.velocity = new Vector2(maxSpeed, rb.velocity.y);
        
        // Caps upward speed. Update repeats the same cap, so it also holds between physics steps.
        if (rb.velocity.y > 6.089f) {
			rb.velocity = new Vector2(rb.velocity.x, 6.089f);
		}
		
		// The animator sees the real grounded state only for progress 2 to 32. Outside that range
		// it is always told the character is grounded.
		if (roomScr.progress > 1 && roomScr.progress < 33) {
			animator.SetBool ("ground", isGrounded);
		} else {
			animator.SetBool ("ground", true);
		}
	}

	
	public bool isKey()
	{
		return key;
	}
	
	public void getKey()
	{
		key = true;
		myKey.SetActive (true);
		roomScr.instance.playSound (6);
	}

	public void removeKey()
	{
		key = false;
		myKey.SetActive (false);
	}

	void Update()
	{
        if (rb.velocity.y > 6.089f)
        {
			rb.velocity = new Vector2(rb.velocity.x, 6.089f);
		}
        // Walking animation is frozen while the hut is enabled and roomScr reports isBoy;
        // otherwise it follows the absolute x velocity.
        if (hutScr.instance.isEnable && roomScr.instance.isBoy)
        {
            animator.SetFloat("speed", 0f);
        }
        else
        {
            animator.SetFloat("speed", Mathf.Abs(rb.velocity.x));
        }
    }
	
	public void resetSpeed()
	{
	}

	
	public void jump()
	{
		// A new jump is ignored during the lockout, except at progress 14. Even there, the
		// character must still be grounded.
		if (isJump && roomScr.progress != 14) {
			return;
		}

        if (isGrounded) {
			if (gameSide == 0) {
				rb.AddForce (new Vector2 (0, jumpPower));
			} else if (gameSide == 1) {
				// With gameSide 1 the jump pushes toward negative x.
				rb.AddForce (new Vector2 (-jumpPower, 0));
			}
			isJump = true;
		}
	}
	
	/// <summary>
	/// The position setters move the transform directly and force z to 0, leaving velocity
	/// untouched.
	/// </summary>
	public void Set(float x, float y)
	{
		tr.position = new Vector3 (x, y, 0);
	}
	
	public void SetX(float x)
	{
		tr.position = new Vector3 (x, tr.position.y, 0);
	}

	public void addX(float x)
	{
		tr.position = new Vector3 (tr.position.x + x, tr.position.y, 0);
	}
	
	public void SetY(float y)
	{
		tr.position = new Vector3 (tr.position.x, y, 0);
	}
	
	public void setOn()
	{
		gameObject.SetActive (true);
	}
	
	public void goLeft()
	{
		mySpeed = -speed;
		if (m_FacingRight) {
			Flip();
		}
	}
	
	public void goRight()
	{
		mySpeed = speed;
		if (!m_FacingRight) {
			Flip();
		}
	}

	public void goJump()
	{
		jump ();
	}

	public void lookOnLeft()
	{
		if (m_FacingRight) {
			Flip();
		}
	}
	
	/// <summary>
	/// Mirrors the sprite by negating localScale.x. goLeft, goRight and lookOnLeft call it only
	/// when the facing differs, so repeated calls don't toggle it back.
	/// </summary>
	public void Flip()
	{
		// Switch the way the player is labelled as facing.
		m_FacingRight = !m_FacingRight;
		
		// Multiply the player's x local scale by -1.
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
    }

	/// <summary>
	/// Clears the intent and also zeroes velocity on the walking axis for the current gameSide, so
	/// the character stops at once instead of sliding.
	/// </summary>
	public void goStop()
	{
		mySpeed = 0;
		if (gameSide == 0) {
			rb.velocity = new Vector2 (0, rb.velocity.y);
		} else if (gameSide == 1) {
			rb.velocity = new Vector2 (rb.velocity.x, 0);
		}
	}
}
