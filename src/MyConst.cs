/*
 * Holds shared static game state (language, sound, progress and story flags, screen size) along
 * with small helpers for 2D distance, tolerance comparison and the mouse's world position.
 */
using UnityEngine;

public class MyConst
{
	public static int lang;
	public static int sound = 1;
	public static int music = 1;
	public static int playingLevel = 1;
	public static int progress;
	public static int isGravity = 1;
	public static int isKeyOn23;
	public static bool isBegin;
	public static bool noAds;
	public static bool flag5_1, flag5_2, flag5_3, flag5_4;

	public static int SCR_W, SCR_H; // screen in pixels, set by roomCamera
	public static float pY; // world units per pixel

	/// <summary>
	/// Uses only x and y; z is ignored.
	/// </summary>
	public static float dist(Vector3 a, Vector3 b)
	{
		float dx = a.x - b.x;
		float dy = a.y - b.y;
		return Mathf.Sqrt(dx * dx + dy * dy);
	}

	/// <summary>
	/// The comparison is strict, so a difference of exactly d counts as not equal.
	/// </summary>
	public static bool equal(float a, float b, float d)
	{
		return Mathf.Abs(a - b) < d;
	}

	public static bool equal(Vector3 a, Vector3 b, float d)
	{
		return dist(a, b) < d;
	}

	public static Vector3 mousePos()
	{
		// The z from ScreenToWorldPoint follows the camera, so it is set to 0 to put the point on
		// the play plane.
		Vector3 v = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		v.z = 0;
		return v;
	}
}
