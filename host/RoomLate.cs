// Scene 1, the story room: the rooms of stages 15 to 35.
using UnityEngine;

public static partial class Scenes
{
	static void roomLate(roomScr rs)
	{
	}
}
