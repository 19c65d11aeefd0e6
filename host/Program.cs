// The start: builds scene 0, then runs one command a line from stdin.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
		Scenes.register();
		Engine.load(0);
		for (string line; (line = Console.ReadLine()) != null;)
		{
			try { Commands.run(line); }
			catch (Exception e) { Console.WriteLine((e.InnerException ?? e).ToString()); }
		}
	}
}
