using UnityEngine;

public class level8stuff : MonoBehaviour
{

    public float p1;

    // Use this for initialization
    void Start()
    {

    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "Player")
        {
            Vector3 pos = other.transform.position;

            other.transform.position = new Vector3(p1, pos.y, pos.z);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
