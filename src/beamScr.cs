/*
 * Flickers beams and jitters a light. Every fps+1 frames it hides the three beams last shown and
 * shows three randomly picked ones, which may repeat. Every fps2+1 frames it steps light through
 * four x offsets.
 */
using UnityEngine;

public class beamScr : MonoBehaviour {

	public int fps = 8;
	public int fps2 = 6;

	public GameObject[] beams;
	public RectTransform light;

	private int cadr;
	private int i,j,k;
	private int co;

	private int cadr2;
	private int state;

	void Start () {
		co=beams.Length;
	}

	void Update () {
		cadr++;
		cadr2++;
		if (cadr>fps) {
			cadr=0;
			beams[i].SetActive(false);
			beams[j].SetActive(false);
			beams[k].SetActive(false);
			// Random.Range with int arguments excludes its upper bound, so each index stays within
			// 0 to co-1.
			i=Random.Range(0,co);
			j=Random.Range(0,co);
			k=Random.Range(0,co);
			beams[i].SetActive(true);
			beams[j].SetActive(true);
			beams[k].SetActive(true);
		}
		if (cadr2>fps2) {
			cadr2=0;
			state++;
			if (state==0) light.localPosition=new Vector3(37,246,0);
			if (state==1) light.localPosition=new Vector3(34,246,0);
			if (state==2) light.localPosition=new Vector3(36,246,0);
			if (state==3) light.localPosition=new Vector3(33,246,0);
			if (state==4) {
				light.localPosition=new Vector3(38,246,0);
				state=0;
			}
		}
	}
}
