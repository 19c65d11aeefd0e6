using UnityEngine;

public class platnoStuff : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnMouseOver()
    {
        gameObject.SetActive(false);

    }
}
