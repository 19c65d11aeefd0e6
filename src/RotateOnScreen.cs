/*
 * Rocks a UI element back and forth around z each physics step. Direction reverses once the actual
 * rotation passes max or falls below min.
 */
using UnityEngine;

public class RotateOnScreen : MonoBehaviour {

    public float speed;
    public float min;
    public float max;

    Vector3 vec;
    RectTransform rt;

    // Use this for initialization
    void Start () {
        rt = GetComponent<RectTransform>();
        // vec accumulates the z angle freely, but the bounds are checked against the rotation read
        // back, which Unity reports from 0 to 360, so min and max must lie in that range.
        vec = rt.localRotation.eulerAngles;
    }
	
	void FixedUpdate () {
        vec.z += speed;
        if (speed > 0)
        {
            if (rt.localRotation.eulerAngles.z > max)
            {
                speed = -speed;
            }
        }

        if (speed < 0)
        {
            if (rt.localRotation.eulerAngles.z < min)
            {
                speed = -speed;
            }
        }

        rt.localRotation = Quaternion.Euler(vec);

	}
}
