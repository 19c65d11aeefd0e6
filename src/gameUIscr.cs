/*
 * Forwards each UI button handler to the same-named method on GameScr.instance, so buttons need no
 * direct scene reference.
 */
using UnityEngine;

public class gameUIscr : MonoBehaviour {

	public void clkLeft(){
		GameScr.instance.clkLeft();
	}
	public void clkRight(){
		GameScr.instance.clkRight();
	}
	public void clkUp(){
		GameScr.instance.clkUp();
	}
	public void clkStop(){
		GameScr.instance.clkStop();
	}
	public void clkKeyboard(){
		GameScr.instance.clkKeyboard();
	}
	public void clkHelp(){
		GameScr.instance.clkHelp();
	}
	public void clkPause(){
		GameScr.instance.clkPause();
	}
}
