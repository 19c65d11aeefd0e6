/*
 * Moves the physics-driven hero, which the UI reaches through the static instance. The UI's
 * goLeft, goRight, goStop and jump set a speed or add a force along the axis of the current
 * gameSide. FixedUpdate refreshes isGrounded from a circle at m_GroundCheck, applies the speed,
 * caps rightward and upward velocity and feeds the animator. die respawns the hero at a point and
 * leaves the corpse where the death began.
 */
using UnityEngine;

public class PlayerScr : MonoBehaviour
{
	const float k_GroundedRadius = .2f;
	public static PlayerScr instance;

	[HideInInspector] public Transform tr;
	[HideInInspector] public Rigidbody2D rb;
	[HideInInspector] public ConstantForce2D cf;
	public GameObject myKey;

	public float speed;
	public float jumpPower;
	public int gameSide; // 0 - floor; 1 - left wall; 2 - right wall; 3 - ceiling

	private bool key;
	public bool isGrounded;
	public Transform m_GroundCheck;
	private bool m_FacingRight = true;

	private float mySpeed;
	private bool isJump;
	private int jc;

	private Animator animator;

	float maxSpeed = 9f;
	float diedAt = -1; // a death may respawn twice in its frame (shapeScr, then refreshScr); the corpse lies where it began

	void Awake()
	{
		instance = this;
		tr = transform;
		rb = GetComponent<Rigidbody2D>();
		cf = GetComponent<ConstantForce2D>();
		isGrounded = false;
		animator = GetComponent<Animator>();
	}

	void FixedUpdate()
	{
		// After a jump, isJump stays set for 11 fixed steps (jc 1 to 11). jump refuses to fire
		// again during that time, except at stage 14.
		if (isJump) {
			jc++;
			if (jc > 10) {jc = 0; isJump = false;}
		}

		// A 0.2 radius circle at the ground check. Any collider counts as ground except the hero's
		// own, those tagged Player or noJump, and the hut while hutScr.instance.isEnable is false.
		Collider2D[] colliders = Physics2D.OverlapCircleAll(m_GroundCheck.position, k_GroundedRadius);
		isGrounded = false;
		for (int i = 0; i < colliders.Length; i++) {
			if (colliders[i].gameObject != gameObject && colliders[i].gameObject.tag != "Player" && colliders[i].gameObject.tag != "noJump") {
				if (colliders[i].gameObject.tag != "hut")
					isGrounded = true;
				else if (hutScr.instance.isEnable)
					isGrounded = true;
			}
		}

		// The speed runs along the current floor. On the left wall (1) it becomes y = -mySpeed,
		// and on the ceiling (3) it becomes x = -mySpeed. At zero speed the velocity is left to
		// physics.
		if (mySpeed != 0) {
			if (gameSide == 0) {
				rb.velocity = new Vector2(mySpeed, rb.velocity.y);
			} else if (gameSide == 1) {
				rb.velocity = new Vector2(rb.velocity.x, -mySpeed);
			} else if (gameSide == 2) {
				rb.velocity = new Vector2(rb.velocity.x, mySpeed);
			} else if (gameSide == 3) {
				rb.velocity = new Vector2(-mySpeed, rb.velocity.y);
			}
		}
		// Only rightward x and upward y are capped, at 9 and 6.089; negative values pass
		// unchanged.
		if (rb.velocity.x > maxSpeed)
			rb.velocity = new Vector2(maxSpeed, rb.velocity.y);
		if (rb.velocity.y > 6.089f)
			rb.velocity = new Vector2(rb.velocity.x, 6.089f);

		// The animator sees the real grounded state only for stages 2 to 32; otherwise it is
		// always told "ground".
		if (roomScr.progress > 1 && roomScr.progress < 33) {
			animator.SetBool("ground", isGrounded);
		} else {
			animator.SetBool("ground", true);
		}
	}

	void Update()
	{
		if (rb.velocity.y > 6.089f)
			rb.velocity = new Vector2(rb.velocity.x, 6.089f);
		animator.SetFloat("speed", Mathf.Abs(mySpeed));
	}

	public bool isKey()
	{
		return key;
	}

	public void getKey()
	{
		key = true;
		myKey.SetActive(true);
		roomScr.instance.playSound(6);
	}

	public void removeKey()
	{
		key = false;
		myKey.SetActive(false);
	}

	public void jump()
	{
		if (isJump && roomScr.progress != 14)
			return;
		if (isGrounded) {
			if (gameSide == 0) {
				rb.AddForce(new Vector2(0, jumpPower));
			} else if (gameSide == 1) {
				rb.AddForce(new Vector2(jumpPower, 0));
			} else if (gameSide == 2) {
				rb.AddForce(new Vector2(-jumpPower, 0));
			} else if (gameSide == 3) {
				rb.AddForce(new Vector2(0, -jumpPower));
			}
			isJump = true;
		}
	}

	public void Set(float x, float y)
	{
		tr.position = new Vector3(x, y, 0);
	}

	public void SetX(float x)
	{
		tr.position = new Vector3(x, tr.position.y, 0);
	}

	public void SetY(float y)
	{
		tr.position = new Vector3(tr.position.x, y, 0);
	}

	public void goLeft()
	{
		mySpeed = -speed;
		if (m_FacingRight)
			Flip();
	}

	public void goRight()
	{
		mySpeed = speed;
		if (!m_FacingRight)
			Flip();
	}

	public void Flip()
	{
		m_FacingRight = !m_FacingRight;
		Vector3 theScale = tr.localScale;
		theScale.x *= -1;
		tr.localScale = theScale;
	}

	public void goStop()
	{
		mySpeed = 0;
		// On the floor or ceiling the walking axis is x; on either wall it is y.
		if (gameSide == 0 || gameSide == 3) {
			rb.velocity = new Vector2(0, rb.velocity.y);
		} else {
			rb.velocity = new Vector2(rb.velocity.x, 0);
		}
	}

	// stands the hero on the floor (0), the left wall (1), the right wall (2) or the ceiling (3)
	public void turnTo(int side)
	{
		gameSide = side;
		// Side 1 turns the hero -90 degrees, 2 turns it 90, 3 turns it 180 and 0 turns it 0,
		// matching the gameSide codes.
		tr.rotation = Quaternion.Euler(0, 0, side == 1 ? -90 : side == 2 ? 90 : side == 3 ? 180 : 0);
	}

	public void die(Vector2 p)
	{
		// Time.time is the same throughout a frame, so a second death in that frame skips moving
		// the corpse.
		if (diedAt != Time.time) {
			CorpseScr.instance.transform.position = tr.position;
			CorpseScr.instance.gameObject.SetActive(true);
		}
		diedAt = Time.time;
		goStop();
		rb.velocity = new Vector2(0, 0);
		Set(p.x, p.y);
	}

	public void die()
	{
		// Respawns at the start position stored for the current progress.
		die(roomScr.instance.startPos[roomScr.progress]);
	}
}
