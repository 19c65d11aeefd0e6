// Scenes 3 to 11, the levels.
using UnityEngine;

public static partial class Scenes
{
	static void level(int n)
	{
	}
}
