using UnityEngine;
using UnityEngine.UI;

public class RoomUI : MonoBehaviour
{
	public static RoomUI instance;
	public static bool block; // no control at all
	public static bool block_r; // no walking right

	public GameObject b_left;
	public GameObject b_right;
	public GameObject b_up;
	public GameObject b_change;
	public GameObject b_restart;
	public Image black; // black overlay
	public GameObject pause; // pause panel (PauseSceneScr)
	public GameObject help; // help panel
	public Text helpText;

	public bool isL, isR, isU;
	public bool lastestLevel;
	string presses = ""; // the last six arrow presses in the pit

	void Awake()
	{
		instance = this;
	}

	// 0 none, 1 jump, 2 jump and left, 3 jump, left and right, 4 those and change and restart
	public void setMode(int m)
	{
		b_up.SetActive(m > 0);
		b_left.SetActive(m > 1);
		b_right.SetActive(m > 2);
		b_change.SetActive(m > 3);
		b_restart.SetActive(m > 3);
	}

	public void giveUp()
	{
		b_up.SetActive(true);
	}

	public void setMode1()
	{
		setMode(1);
	}

	public void setBlack(bool on)
	{
		black.gameObject.SetActive(on);
	}

	public void setBlackAlp(float a)
	{
		black.color = new Color(0, 0, 0, a);
	}

	public void clear()
	{
		isL = false;
		isR = false;
		isU = false;
		lastestLevel = false;
		presses = "";
		setMode(0);
		setBlack(false);
	}

	// in the pit, LEFT LEFT RIGHT RIGHT JUMP JUMP opens the last door
	void press(char c)
	{
		if (!lastestLevel)
			return;
		presses += c;
		if (presses.Length > 6)
			presses = presses.Substring(1);
		if (presses == "LLRRUU")
			roomLscr.instance.lldooropen();
	}

	// at stage 32 a pressed arrow is destroyed; with all three gone the hero floats (33)
	bool destroyed(GameObject b)
	{
		if (roomScr.progress != 32)
			return false;
		b.SetActive(false);
		if (!b_left.activeSelf && !b_right.activeSelf && !b_up.activeSelf)
			roomLscr.instance.part32done();
		return true;
	}

	public void clkLeft()
	{
		if (block || destroyed(b_left))
			return;
		if (roomScr.instance.isBoy)
			PlayerScr.instance.goLeft();
		else
			girlScr.instance.goLeft();
		isL = true;
		press('L');
	}

	public void clkRight()
	{
		if (block || block_r || destroyed(b_right))
			return;
		if (roomScr.instance.isBoy)
			PlayerScr.instance.goRight();
		else
			girlScr.instance.goRight();
		isR = true;
		press('R');
	}

	public void clkUp()
	{
		if (block || destroyed(b_up))
			return;
		if (roomScr.instance.isBoy)
			PlayerScr.instance.jump();
		else
			girlScr.instance.jump();
		isU = true;
		press('U');
	}

	public void clkStop()
	{
		if (roomScr.instance.isBoy)
			PlayerScr.instance.goStop();
		else
			girlScr.instance.goStop();
		isL = false;
		isR = false;
		isU = false;
	}

	public void clkChange()
	{
		clkStop();
		roomScr.instance.isBoy = !roomScr.instance.isBoy;
	}

	public void clkRestart()
	{
		refreshScr.instance.refresh();
	}

	public void clkPause()
	{
		roomScr.instance.playSound(5);
		pause.SetActive(true);
	}

	public void clkHelp()
	{
		helpText.text = LocScr.getHelpRoom(lastestLevel ? 36 : roomScr.progress);
		help.SetActive(true);
	}

	public void clkKeyboard()
	{
		roomScr.instance.playSound(5);
	}
}
