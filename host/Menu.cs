// Scene 0, the menu.
using UnityEngine;

public static partial class Scenes
{
	static void menu()
	{
	}
}
