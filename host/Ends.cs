// Scenes 2 (the story's end), 12 (the closing text) and 13 (the bonus world).
using UnityEngine;

public static partial class Scenes
{
	static void end()
	{
	}

	static void megaend()
	{
	}

	static void bonus()
	{
	}
}
