/*
 * Lets the player drag a body by touch. While it is dragged, its velocity points toward the first
 * touch, with speed growing with distance up to 13. Gravity is turned off on press and release,
 * and velocity is zeroed on release and every frame outside a drag.
 */
using UnityEngine;

public class levelReplaseStuff : MonoBehaviour
{

    Rigidbody2D rb;
    float angle;
    Transform tr;
    float maxSpeed = 8;

    Vector3 mp = new Vector3(0, 0, 0);
    Vector2 speed = new Vector2(0, 0);

    bool flag = true;

    // Use this for initialization
    void Start()
    {
        tr = transform;
        rb = GetComponent<Rigidbody2D>();
    }

    void OnMouseDrag()
    {
        Touch touch = Input.GetTouch(0);
        // The target is the first touch converted to world space.
        mp = Camera.main.ScreenToWorldPoint(touch.position);

        float distt = MyConst.dist(mp, tr.position);


        // Speed grows linearly within 3 units and is capped beyond that. For example, 1.5 units
        // away gives 13 * 1.5 / 3 = 6.5.
        if (distt > 3)
        {
            maxSpeed = 13;
        } else
        {
            maxSpeed = 13 * distt / 3;
        }

        // The angle is measured from the touch to the body, so cos and sin are negated to point
        // the velocity from the body toward the touch.
        angle = Mathf.Atan2(tr.position.y - mp.y, tr.position.x - mp.x);

        // On each axis, motion stops once the body is within 0.3 of the touch.
        if (Mathf.Abs(tr.position.x - mp.x) > 0.3f)
        {
            speed.x = -Mathf.Cos(angle) * maxSpeed;
        }
        else
        {
            speed.x = 0;
        }

        if (Mathf.Abs(tr.position.y - mp.y) > 0.3f)
        {
            speed.y = -Mathf.Sin(angle) * maxSpeed;
        }
        else
        {
            speed.y = 0;
        }

        rb.velocity = speed;
    }

    void OnMouseUp()
    {
        flag = true;
        rb.gravityScale = 0;
        rb.velocity = new Vector2(0, 0);
    }

    void OnMouseDown()
    {
        flag = false;
        rb.gravityScale = 0;
    }

    void Update()
    {
        // flag is true outside a drag, so the body is held still every frame against collisions.
        if (flag)
        {
            rb.velocity = new Vector2(0, 0);
        }
    }
}
