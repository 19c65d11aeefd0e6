/*
 * Empty component: Start and Update do nothing.
 */
using UnityEngine;

public class lvlGirlScr : MonoBehaviour
{

	void Start()
	{

	}

	void Update()
	{

	}
}
