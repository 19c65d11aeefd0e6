// Scene 1, the story room: the shared core and the rooms of stages 0 to 14.
using UnityEngine;

public static partial class Scenes
{
	static void room()
	{
		roomScr rs = null;
		roomLate(rs);
	}
}
