using UnityEngine;

public class levelShape : MonoBehaviour
{

    public bool createCorpse;
    public Vector2 res = new Vector2(-6.1f, -1.8f);

    // Use this for initialization
    void Start()
    {

    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "Player")
        {
            other.gameObject.transform.position = new Vector3(res.x, res.y, other.gameObject.transform.position.z);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
