/*
 * A key the player drags by touch. Pressing turns off its gravity, dragging steers its velocity
 * toward the touch point, and releasing restores gravity. Once room4scr.flag4 reaches 2, dragging
 * stops, and a fall below local y -20 puts the key back at a fixed spot.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class superKeyScr : MonoBehaviour
{
	public static superKeyScr instance;

	public Rigidbody2D rb;
	public Transform tr;
	private float angle, maxSpeed = 8;
	private Vector3 mp = new Vector3(0,0,0);
	private Vector2 speed = new Vector2 (0,0);

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
	}

	private void OnMouseDown()
	{
		rb.gravityScale = 0;
	}

    public void Set(float x, float y)
    {
        tr.position = new Vector3(x, y, 0f);
    }

	private void OnMouseDrag()
	{
        // Once flag4 is 2 or more, a drag acts like a release, so gravity returns and the key
        // drops.
        if (room4scr.instance.flag4 >= 2)
        {
            OnMouseUp();
            return;
        }
        Touch myTouch = Input.GetTouch(0);
        mp = Camera.main.ScreenToWorldPoint(myTouch.position);
        float distance = MyConst.dist(mp, tr.position);

        // Speed grows with distance up to 3 units, then stays at 13. For example, at 1.5 units
        // away it is 13 × 1.5 / 3 = 6.5.
        if (distance > 3f)
        {
            maxSpeed = 13f;
        }
        else
        {
            maxSpeed = 13f * distance / 3f;
        }

		// The angle points from the touch toward the key, so the negated cosine and sine aim the
		// velocity at the touch point.
		angle = Mathf.Atan2 (tr.position.y - mp.y, tr.position.x - mp.x);

		// Within 0.3 on an axis, that velocity component is zero, so the key stops on that axis
		// once close.
		if (Mathf.Abs (tr.position.x - mp.x) > 0.3f) {
			speed.x = -Mathf.Cos(angle) * maxSpeed;
		} else {
			speed.x = 0;
		}

		if (Mathf.Abs (tr.position.y - mp.y) > 0.3f) {
			speed.y = -Mathf.Sin(angle) * maxSpeed;
		} else {
			speed.y = 0;
		}

		rb.velocity = speed;
	}

	private void OnMouseUp()
	{
		rb.gravityScale = 1;
	}

    public void SetX(float x)
    {
        tr.position = new Vector3(x, tr.position.y, 0f);
    }

    public void SetY(float y)
    {
        tr.position = new Vector3(tr.position.x, y, 0f);
    }
	
	private void Update()
	{
        if (tr.localPosition.y < -20 && room4scr.instance.flag4 >= 2)
        {
            tr.localPosition = new Vector3(93.5f, -2f, 0);
            rb.velocity = new Vector2 (0, 0);
        }
	}
}
