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
		setMode(0);
		setBlack(false);
	}

	public void clkLeft()
	{
		if (block)
			return;
		if (roomScr.instance.isBoy)
			PlayerScr.instance.goLeft();
		else
			girlScr.instance.goLeft();
		isL = true;
	}

	public void clkRight()
	{
		if (block || block_r)
			return;
		if (roomScr.instance.isBoy)
			PlayerScr.instance.goRight();
		else
			girlScr.instance.goRight();
		isR = true;
	}

	public void clkUp()
	{
		if (block)
			return;
		if (roomScr.instance.isBoy)
			PlayerScr.instance.jump();
		else
			girlScr.instance.jump();
		isU = true;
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
		helpText.text = LocScr.getHelpRoom(roomScr.progress);
		help.SetActive(true);
	}

	public void clkKeyboard()
	{
		roomScr.instance.playSound(5);
	}
}
