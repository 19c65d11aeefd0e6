/*
 * On Awake, publishes the instance and stores the screen size and pY, world units per screen pixel
 * of height; Set keeps z at -10.
 */
using UnityEngine;

public class roomCamera : MonoBehaviour
{
	public static roomCamera instance;
	public Camera cam;

	void Awake()
	{
		instance = this;
		cam = GetComponent<Camera>();
		MyConst.SCR_W = Screen.width;
		MyConst.SCR_H = Screen.height;
		MyConst.pY = cam.orthographicSize * 2f / Screen.height;
	}

	public void Set(float x, float y)
	{
		transform.position = new Vector3(x, y, -10);
	}
}
