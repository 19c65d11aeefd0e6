/*
 * Drives the bonus world: pans the camera screen by screen, switches music and plays the ending.
 * next starts a pan to posid*14 that FixedUpdate performs, fastNext jumps there; goend starts
 * endanim, goend2 a slow pan, then the black overlay fades and showFin waits for a tap to load
 * scene 0.
 */
using UnityEngine;

public class bonusWorldScr : MonoBehaviour {

	private float speed = 0.4f;
	public GameObject boy;
	public GameObject taskalka;
	public GameObject endanim;

	public Transform myCam;

	public AudioSource mus;
    public AudioSource click;
    public AudioSource rain;

    public AudioSource mf;

	public SpriteRenderer black;
	private Color clr = new Color(0,0,0,0);
	public GameObject[] texts;
	private int posid;
	private bool moveFlag;
	private Vector3 vec;

	public GameObject b1;
	public GameObject b2;
	public GameObject b3;
	public GameObject b4;
	public GameObject b5;

	public GameObject f2;
	private bool isend;
	private bool isend2;

	private bool fin;
	// Use this for initialization
	void Start () {
		vec = myCam.position;
		// Keeps the original music source, so showFin plays it even after fastNext(3) has switched
		// mus to rain.
		mf = mus;
		if(MyConst.music==0){
			mus.Stop();
		}
	}
	void Awake(){
        // Loads language 1 when no strings exist yet, so the scene works even when LocScr was
        // never set up.
        if(LocScr.getText(0)==null){
			LocScr.setLaguage(1);
		}
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel(0);
		}
		if(fin){
			if(Input.GetMouseButtonUp(0)){
				Application.LoadLevel(0);
			}
		}
	}
	void FixedUpdate()
	{
		if(moveFlag){
			vec.x += speed;
			// Steps of 0.4 cover one 14-unit screen in 35 fixed steps; the clamp stops exactly on
			// the target.
			if(vec.x>=posid*14){
				vec.x = posid*14;
				moveFlag = false;
			}
			myCam.position = vec;
		}
		if(isend){
			vec.x += 0.01f;
			// The slow pan continues while the overlay fades; alpha rises 0.005 per step, about
			// 200 steps, then showFin runs a second later.
			if(vec.x>=84.5f){
				isend2=true;
			}
			myCam.position = vec;
		}
		if(isend2){
			if(clr.a<1){
				clr.a += 0.005f;
			}
			else{
				clr.a = 1;
				isend2 = false;
				isend = false;
				Invoke("showFin",1);
			}
			black.color=clr;
		}
	}
	public void playSound(int sID){
		if(MyConst.sound==0)
			return;
		switch(sID){
			case 0:
            	click.Play();
            	break;
		}
	}
	public void next(int id)
	{
        if(id==1)
            taskalka.SetActive(true);
        if(id==2)
        {
            taskalka.SetActive(false);
			boy.GetComponent<Rigidbody2D>().gravityScale=1;
            boy.GetComponent<lvlPlayerScr>().myBlock = false;
        }
		// Uses the previous posid, so the text and music stop belong to the screen being left;
		// posid takes the new id only at the end.
		if(posid<2)
			texts[posid].SetActive(true);
		if(posid==2){
        	mus.Stop();
        }
		moveFlag=true;
		posid = id;

	}
	public void fastNext(int id, float xx, float yy){
		if(id==1)
            taskalka.SetActive(true);
        if(id==2)
        {
            taskalka.SetActive(false);
			boy.GetComponent<Rigidbody2D>().gravityScale=1;
            boy.GetComponent<lvlPlayerScr>().myBlock = false;
        }
		if(posid<2)
			texts[posid].SetActive(true);
        if(id==3){
			if(mus.isPlaying){
        		mus.Stop();
                mus = rain;
				mus.Play();
			}else
				mus = rain;
		}
		myCam.position = new Vector3(xx,yy,-10);
		vec = myCam.position;
		posid = id;
	}
	public void goend(){
        vec.x = myCam.position.x;
        b1.SetActive(false);
        b2.SetActive(false);
        b3.SetActive(false);
        b4.SetActive(false);
        b5.SetActive(false);
        endanim.SetActive(true);
    }
    public void goend2(){
        isend = true;
    }
	public void showFin(){
		fin = true;
        f2.SetActive(true);
        if(MyConst.music!=0)
        	mf.Play();
	}
}
