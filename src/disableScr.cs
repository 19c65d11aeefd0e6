/*
 * Hides its object a set time after each enable. If slow is false it hides at once; otherwise it
 * fades the image and text alpha by 0.01 per frame until zero, then restores full alpha for the
 * next enable.
 */
using UnityEngine;
using UnityEngine.UI;

public class disableScr : MonoBehaviour {

	public float time;
	public bool slow;
	private float nowt;
	private Image image;
	private Color clr;
	public Text text;

	void OnEnable(){
		print(name);
		nowt=Time.time;
		if (slow){
			clr.a=1.0f;
			image.color=clr;
			text.color=Color.white;
		}
	}

	void Start () {
		if (GetComponent<Image>()!=null){
			image=GetComponent<Image>();
			clr=image.color;
		}
	}

	void Awake(){
		if (GetComponent<Image>()!=null){
			image=GetComponent<Image>();
			clr=image.color;
		}
	}

	void Update () {
		if (nowt!=0) if((Time.time-nowt)>=time){
			if(!slow){
				gameObject.SetActive(false);
			}
			else {
				clr.a-=0.01f;
				text.color=new Color(1f,1f,1f,clr.a);
				image.color=clr;
				if (clr.a<=0.0f){
					clr.a=1.0f;
					gameObject.SetActive(false);
				}
			}
		}
	
	}
}
