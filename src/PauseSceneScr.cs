/*
 * A pause panel that slides its pauseBlock down 280 units when enabled and back up on resume,
 * freezing time while shown. OnEnable sets timeScale to 0 and starts the slide-in. Update moves
 * the block speed units per frame, not scaled by deltaTime, so it still moves while time is
 * frozen. resumeGame starts the slide-out, after which the object disables itself and restores
 * timeScale to 1.
 */
using UnityEngine;

public class PauseSceneScr : MonoBehaviour {
	
	public static PauseSceneScr instance;

	public GameObject pauseBlock;

	private RectTransform rt;
	private bool isStart;
	private bool isFinish;
	private float startPos;
	private float speed=20;
	
	void Awake () {
		instance=this;
	}
	
	void Start () {
		isStart=true;
		rt=pauseBlock.GetComponent<RectTransform>();
		startPos=rt.localPosition.y;
	}

	void OnEnable(){
		isStart=true;
		Time.timeScale=0;
	}
	
	void Update () {
		if (isStart) {
			if (rt.localPosition.y>(startPos-280+0)){
				rt.localPosition=
					new Vector3(0,rt.localPosition.y-speed,0);
			}
			else{
				rt.localPosition=new Vector3(0,(startPos-280+0),0);
				isStart=false;
			}
		}
		if (isFinish) {
			if (rt.localPosition.y<startPos){
				rt.localPosition=
					new Vector3(0,rt.localPosition.y+speed,0);
			}
			else{
				rt.localPosition=new Vector3(0,(startPos),0);
				isFinish=false;
				gameObject.SetActive(false);
				Time.timeScale=1;
			}
		}
	}

	public void clkMenu(){
		roomScr.instance.playSound(5);
		RoomUI.instance.clear();
		RoomUI.block=false;
		Application.LoadLevel(0);
		Time.timeScale=1;
	}

	public void clkSound(){
		roomScr.instance.playSound(5);
	}

	public void clkMusic(){
		roomScr.instance.playSound(5);
	}

	public void resumeGame(){
		roomScr.instance.playSound(5);
		isStart=false;
		isFinish=true;
	}

}
