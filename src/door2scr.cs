/*
 * Slides a door along one local axis between the two values in minmaxY, moving along y by default
 * and along x when switchToX is set. goUp sends it toward minmaxY.y and goDown toward minmaxY.x,
 * at 8 units per second. Sound 9 plays at most once per run, and sound 0 is stopped when the door
 * arrives. While the door is heading toward minmaxY.x, a Player-tagged collider near m_GroundCheck
 * pauses it without cancelling the move.
 */
using UnityEngine;

public class door2scr : MonoBehaviour
{
    public bool switchToX;
    public Vector2 minmaxY;
    /// <summary>
    /// 0 means idle, 1 means heading to minmaxY.y, and 2 means heading to minmaxY.x. A later goUp
    /// or goDown simply overwrites it, which reverses the door mid-run.
    /// </summary>
    private int move;
    private Vector3 vec;
    Transform tr;
    private bool block;
          public Transform m_GroundCheck;
         const float k_GroundedRadius = .2f;
    void Awake()
    {
        tr = transform;
        // vec keeps the starting local position. Only the moving axis is overwritten with a
        // target, so the other coordinates stay fixed during the slide.
        vec = tr.localPosition;
    }
	/// <summary>
	/// While false, goUp and goDown skip sound 9. It is set back to true on arrival, so the next
	/// run plays the sound again.
	/// </summary>
	private bool flag=true;
    public void goUp()
    {
		if (flag) {
			
			roomScr.instance.playSound (9);
			flag = false;
		}
        move = 1;
    }
    public void goDown()
    {
		if (flag) {
		
			roomScr.instance.playSound (9);
			flag = false;
		}
        move = 2;
    }
    void Update()
    {
        if (move == 0)
        {
            return;
        }
        if (!switchToX)
        {
            if (move == 2)
            {
                // Any other collider tagged Player within 0.2 units of m_GroundCheck blocks the
                // move for this frame. move stays 2, so the door continues on the first frame the
                // circle is clear.
                Collider2D[] colliders = Physics2D.OverlapCircleAll(m_GroundCheck.position, k_GroundedRadius);
                block = false;
                for (int i = 0; i < colliders.Length; i++)
                {
                    if (colliders[i].gameObject != gameObject)
                    {
                        if (colliders[i].gameObject.tag == "Player")
                        {
                            block = true;
                        }
                    }
                }
                if (block)
                {
                    roomScr.instance.stopSound(0);
                    return;
                }
            }
            if (move == 1)
            {

                vec.y = minmaxY.y;
                // At 60 frames per second each step is about 0.133 units. MoveTowards returns the
                // target itself once the remaining distance is within the step, so the exact
                // equality check below becomes true on arrival.
                float step = 8f * Time.deltaTime;
                tr.localPosition = Vector3.MoveTowards(tr.localPosition, vec, step);
                if (tr.localPosition == vec)
                {
                    roomScr.instance.stopSound(0);
                    move = 0;
					flag = true;

                }
            }
            else if (move == 2)
            {
                vec.y = minmaxY.x;
                float step = 8f * Time.deltaTime;
                tr.localPosition = Vector3.MoveTowards(tr.localPosition, vec, step);
                if (tr.localPosition == vec)
                {
					flag = true;
                    roomScr.instance.stopSound(0);
                    move = 0;
                }
            }
        }
        else
        {
            if (move == 2)
            {
                Collider2D[] colliders = Physics2D.OverlapCircleAll(m_GroundCheck.position, k_GroundedRadius);
                block = false;
                for (int i = 0; i < colliders.Length; i++)
                {
                    if (colliders[i].gameObject != gameObject)
                    {
                        if (colliders[i].gameObject.tag == "Player")
                        {
                            block = true;
                        }
                    }
                }
                if (block)
                {
					// Unlike the y-axis branch, a block here also resets flag, so the next goUp or
					// goDown plays sound 9 again.
					flag = true;
                    roomScr.instance.stopSound(0);
                    return;
                }
            }
            if (move == 1)
            {

                vec.x = minmaxY.y;
                float step = 8f * Time.deltaTime;
                tr.localPosition = Vector3.MoveTowards(tr.localPosition, vec, step);
                if (tr.localPosition == vec)
                {
					flag = true;
                    roomScr.instance.stopSound(0);
                    move = 0;

                }
            }
            else if (move == 2)
            {
                vec.x = minmaxY.x;
                float step = 8f * Time.deltaTime;
                tr.localPosition = Vector3.MoveTowards(tr.localPosition, vec, step);
                if (tr.localPosition == vec)
                {
					flag = true;
                    roomScr.instance.stopSound(0);
                    move = 0;
                }
            }
        }
    }
}
