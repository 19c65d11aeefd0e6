/*
 * Tracks in the static isShow flag whether this object is active. When it falls below y -30, it is
 * moved to the origin and deactivated.
 */
using UnityEngine;

public class CorpseScr : MonoBehaviour
{
	private Transform tr;
	public static bool isShow;
    public static CorpseScr instance;

	private void OnEnable()
	{
		isShow = true;
	}
	
	private void OnDisable()
	{
		isShow = false;
	}

	private void Awake()
	{
		isShow = false;
        instance = this;
		tr = transform;
	}

	private void Start()
	{
	}
    
	private void Update()
	{        
		if (tr.position.y < -30f)
		{
			tr.position = new Vector3(0f, 0f, 0f);
			base.gameObject.SetActive(false);
		}
	}
}
