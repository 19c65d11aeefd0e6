using UnityEngine;

public class level6grav : MonoBehaviour
{

    Vector3 vec;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        vec = Input.acceleration;
       

        Physics2D.gravity = new Vector2(vec.x * 9.0f, vec.y * 9.0f);

    }

    void OnDestroy() {
        Physics2D.gravity = new Vector2(0, -9.81f);

    }
}
