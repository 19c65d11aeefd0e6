// Starts the game as the host does, with saved settings, and reads what it printed.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
	static StringWriter output;

	// Boots through scene 0 as the phone does, then opens the scene; prefs as "key=value" words.
	public static void start(int scene, string prefs = "", string lang = "en_US.UTF-8")
	{
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, prefs.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
		Environment.SetEnvironmentVariable("LANG", lang);
		MyConst.noAds = MyConst.flag5_1 = MyConst.flag5_2 = MyConst.flag5_3 = MyConst.flag5_4 = false;
		MyConst.isKeyOn23 = 0;
		MyConst.playingLevel = 1;
		RoomUI.block = RoomUI.block_r = false;
		output = new StringWriter();
		Console.SetOut(output);
		Engine.reset();
		Scenes.register();
		Engine.load(0);
		if (scene != 0) Engine.load(scene);
	}

	public static void run(params string[] lines)
	{
		foreach (string line in lines) Commands.run(line);
	}

	public static string printed => output.ToString();
	public static GameObject find(string name) => Commands.find(name);
	public static T get<T>(string name) => find(name).GetComponent<T>();
	public static int pref(string key) => PlayerPrefs.GetInt(key, -1);
	public static Vector3 pos(string name) => find(name).transform.position;
	public static bool on(string name) => find(name).activeInHierarchy;
	public static bool playing(string name) => get<AudioSource>(name).isPlaying;
}
