/*
 * Each time the object is enabled, resets go to a 140-degree z rotation and an x-scale of 8.
 */
using UnityEngine;

public class animLag : MonoBehaviour
{
	public GameObject go;

	void OnEnable()
	{
		go.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 140));
		go.transform.localScale = new Vector3(8, 1, 1);
	}
	
	void Start()
	{

	}

	void Update()
	{

	}
	
	public void doIt()
	{
	}
}
