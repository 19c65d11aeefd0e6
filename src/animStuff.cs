/*
 * Slides an object along x by speed each physics step while its x is above end, and snaps it back
 * to start once it is not.
 */
using UnityEngine;

public class animStuff : MonoBehaviour {

    public float start;
    public float end;
    public float speed;

    Transform tr;
    Vector3 vec;

    // Use this for initialization
    void Awake () {
        tr = transform;
        // Only x of vec is changed later, so y and z stay at their Awake values.
        vec = tr.position;
	}
	
	void FixedUpdate () {
		if (tr.position.x > end)
        {
            vec.x += speed;
            tr.position = vec;
        }
        else
        {
            vec.x = start;
            tr.position = vec;
        }
    }
}
