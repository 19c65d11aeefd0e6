/*
 * Drives the room's TextMesh. Awake keeps the first instance and caches the mesh, and Start raises
 * its sorting order and shows localized text 14.
 */
using UnityEngine;

public class room2scr : MonoBehaviour
{
    public GameObject text;
    public static room2scr instance;
    private TextMesh tm;
    private string tft;
    void Awake()
    {
        if(instance==null)
        instance = this;
        tm = text.GetComponent<TextMesh>();
    }
    void Start()
    {
        text.GetComponent<MeshRenderer>().sortingOrder = 8;
        setText(LocScr.getText(14));
    }
    void Update()
    {

    }
    public void setText(string str_for_text)
    {
        tm.text = str_for_text;
    }
    public void setText(string str_for_text,float tt)
    {
        // Only the latest delayed string is kept, so an earlier pending Invoke shows the newer
        // text.
        tft = str_for_text;
        Invoke("setText2", tt);
    }
    public void setText2()
    {
        tm.text = tft;
    }
}
