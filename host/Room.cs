// Scene 1, the story room.
using UnityEngine;

public static partial class Scenes
{
	static void room()
	{
	}
}
