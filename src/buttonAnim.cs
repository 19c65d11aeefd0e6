/*
 * Animates a button by cycling its Image through sprites, and an optional child Image through
 * text, moving one frame each time the counter passes fps. Up and Down scale the button and tint
 * the child label with the Button's colours. LocButton replaces text per language.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonAnim : MonoBehaviour {

    public Sprite[] text;
    public Sprite[] sprites;
    public int fps = 8;

    RectTransform rt;
    int cadr;
    int i, j;
    Image image, image2;
    Button btn;

    /// <summary>
    /// Start clears this when there is no child, which skips all child label work in Update, Up and
    /// Down.
    /// </summary>
    bool isText = true;

    // Use this for initialization
    void Start () {
        image = GetComponent<Image>();
        btn = GetComponent<Button>();
        rt = GetComponent<RectTransform>();
        if (transform.childCount != 0)
        {
            image2 = transform.GetChild(0).GetComponent<Image>();
        } else
        {
            isText = false;
        }

    }
	
	// Update is called once per frame
	void Update () {
        cadr++;
        // The counter must exceed fps, so with fps 8 a new frame shows on every ninth Update.
        if (cadr > fps)
        {
            cadr = 0;
            // i and j advance together but wrap on their own array lengths, so sprites and text of
            // different lengths drift out of step.
            i++;
            j++;
            if (i >= sprites.Length)
            {
                i = 0;
            }

            image.sprite = sprites[i];

            if (!isText) return;

            if (j >= text.Length)
            {
                j = 0;
            }

            image2.sprite = text[j];

        }
    }

    public void Up() {
        rt.localScale = new Vector3(1, 1, 1);
        if (!isText) return;
        image2.color = btn.colors.normalColor;
    }
    public void Down() {
        // The pressed state grows the button by 10% in x and y.
        rt.localScale = new Vector3(1.1f, 1.1f, 1);
        if (!isText) return;
        image2.color = btn.colors.pressedColor;
    }

}
