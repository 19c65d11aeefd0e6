/*
 * Forwards each UI button handler to the same-named method on RoomUI.instance, so buttons need no
 * direct scene reference.
 */
using UnityEngine;

public class gameUIscr : MonoBehaviour {

	public void clkLeft(){
		RoomUI.instance.clkLeft();
	}
	public void clkRight(){
		RoomUI.instance.clkRight();
	}
	public void clkUp(){
		RoomUI.instance.clkUp();
	}
	public void clkStop(){
		RoomUI.instance.clkStop();
	}
	public void clkKeyboard(){
		RoomUI.instance.clkKeyboard();
	}
	public void clkHelp(){
		RoomUI.instance.clkHelp();
	}
	public void clkPause(){
		RoomUI.instance.clkPause();
	}
}
