// The start: builds scene 0, then runs one command a line from stdin.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.register();
		Engine.load(0);
		for (string line; (line = Console.ReadLine()) != null;) Commands.run(line);
	}
}
