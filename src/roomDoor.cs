/*
 * A door made of two child objects, closed and open, plus a 2D box collider that blocks passage
 * while closed. Awake restores the open state from saved progress. Collisions open it with a
 * carried key or a special object, and open can advance progress by doProgress.
 */
using UnityEngine;
using UnityEngine.UI;

public class roomDoor : MonoBehaviour
{
	/// <summary>
	/// Child 0 is shown while the door is closed; door2 is child 1, shown while it is open.
	/// </summary>
	private GameObject door1;
	private GameObject door2;
	private bool isOpen;
	public int doProgress;
	public int openOn;
	public int spec;
	
	
	private void Awake()
	{
		isOpen = false;
		door1 = transform.GetChild (0).gameObject;
		door2 = transform.GetChild (1).gameObject;
		// A zero threshold turns its check off. Otherwise, progress at or past the threshold
		// starts the door open: for example, doProgress 5 with progress 7.
		if (doProgress != 0 && roomScr.progress >= doProgress)
		{
			isOpen = true;
			door1.SetActive(false);
			door2.SetActive(true);
			GetComponent<BoxCollider2D>().enabled = false;
		}
		if (openOn != 0 && roomScr.progress >= openOn)
		{
			isOpen = true;
			door1.SetActive(false);
			door2.SetActive(true);
			GetComponent<BoxCollider2D>().enabled = false;
		}
	}

	private void OnCollisionEnter2D(Collision2D coll)
	{
		// A door with a nonzero spec ignores keys. Spec 1 opens only for objects tagged super, and
		// any other spec never opens on collision.
		if (spec != 0)
		{
			if (spec == 1 && coll.gameObject.tag == "super")
			{
				open ();
			}
			return;
		}
		if (coll.gameObject.name == "Player" && PlayerScr.instance.isKey())
		{
			open ();
            PlayerScr.instance.removeKey();
		}
		if (coll.gameObject.name == "Girl" && girlScr.instance.isKey())
		{
			open ();
            girlScr.instance.removeKey();
		}
	}

	public void refresh()
	{
		if (isOpen)
		{
			isOpen = false;
			door1.SetActive(true);
			door2.SetActive(false);
			GetComponent<BoxCollider2D>().enabled = true;
		}
	}

	public void open()
	{
        roomScr.instance.playSound(7);
		isOpen = true;
		door1.SetActive(false);
		door2.SetActive(true);
		GetComponent<BoxCollider2D>().enabled = false;
        if (doProgress != 0)
        {
            roomScr.instance.plus(doProgress);
        }

	}

    public void close()
    {
        isOpen = false;
        door1.SetActive(true);
        door2.SetActive(false);
        GetComponent<BoxCollider2D>().enabled = true;
    }
}
