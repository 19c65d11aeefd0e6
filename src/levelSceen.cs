/*
 * A swipeable horizontal pager. Dragging moves the panel with the pointer. On release, a swipe of
 * over 300 pixels moves st one page (from 0 to -4, page width w4), while a shorter swipe snaps
 * back. While block is set, Update animates vec.x toward st*w4 at speed units per second and
 * ignores input; got picks the direction (0 either way, 1 left, 2 right).
 */
using UnityEngine;

public class levelSceen : MonoBehaviour {

	private float xx;
	private Vector3 mv;
	private Vector3 vec;
	private Transform rt;
	private bool block;
	private bool flag;
	private float w2=960;
	private float w4=1920;
	private float st;
	private float speed=3000;
	private float dx=100;
	private int got;

	void Start () {
		rt=GetComponent<RectTransform>();
		vec=transform.localPosition;
		vec.x=-w4;
	}

	void Update () {
		if (block) {
			if (got==0){
				if (vec.x<(st*w4)){
					flag=true;
					vec.x+=speed*Time.deltaTime;
				}
				else {
					flag=false;
					vec.x-=speed*Time.deltaTime;
				}
				if (flag && vec.x>(st*w4)) {
					vec.x=st*w4;
					block=false;
				}
				else if (!flag && vec.x<st*w4){
					vec.x=st*w4;
					block=false;
				}
				rt.localPosition=vec;
			}
			if (got==1){
				vec.x-=speed*Time.deltaTime;
				if(vec.x<(st*w4)){
					vec.x=st*w4;
					block=false;
				}
				rt.localPosition=vec;
			}
			if (got==2){
				vec.x+=speed*Time.deltaTime;
				if(vec.x>(st*w4)){
					vec.x=st*w4;
					block=false;
				}
				rt.localPosition=vec;
			}
		}
		if (block) return;
		mv=Input.mousePosition;
		if (Input.GetMouseButtonDown(0)){
			xx=mv.x;
		}	
		if (Input.GetMouseButton(0)){
			if (Mathf.Abs(xx-mv.x)<40) return;
			// Example: on page st=-1 with the pointer 200 pixels left of where it went down, x =
			// -1920 - 200 = -2120.
			vec.x=st*w2*2-(xx-mv.x);
			if (st==0)if (vec.x>0) return;
			if (st==-4)if (xx>mv.x) return;
			rt.localPosition=vec;
		}
		if (Input.GetMouseButtonUp(0)){
			if ((xx-mv.x)>300){
				if (st==-4) return;
				got=1;
				st-=1;
			}
			else if ((xx-mv.x)<-300){
				if (st==0) return;
				got=2;
				st+=1;
			}
			else{
				if (st==0)if (xx<mv.x) return;
				if (st==-4)if (xx>mv.x) return;
				if (Mathf.Abs(xx-mv.x)<40) return;
				got=0;
				vec=rt.localPosition;
			}
			block=true;
		}

	
	}
}
