// Stand-in for Unity's time, input, screen, camera, application, saved settings and log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { None, Escape, W, A, S, D }
	public enum SystemLanguage { English, Russian }
	public enum RuntimePlatform { Android, IPhonePlayer, OSXPlayer }

	public static class Time
	{
		internal static double now; // kept in double, as Unity does, so whole steps add up exactly
		public static float time => (float)now;
		public static float timeScale = 1;
		public const float fixedDeltaTime = 0.02f;
		public static float deltaTime => fixedDeltaTime * timeScale;
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static Vector3 acceleration = new Vector3(0, -1, 0); // a phone held upright at rest
		internal static bool held, down, up;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
		/// <summary>
		/// The button argument is ignored here, while Unity tracks each mouse button on its own.
		/// </summary>
		public static bool GetMouseButton(int button) => held;
		public static bool GetMouseButtonDown(int button) => down;
		public static bool GetMouseButtonUp(int button) => up;
		/// <summary>
		/// The index is ignored and the touch sits at the mouse position, while Unity reads the
		/// touch with that index.
		/// </summary>
		public static Touch GetTouch(int index) => new Touch { position = mousePosition };
		public static bool GetKey(KeyCode key) => keys.Contains(key);
		public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
	}

	public static class Screen
	{
		/// <summary>
		/// This is fixed at 1920 by 1080 here, where Unity reports the real screen size.
		/// </summary>
		public static int width => 1920;
		public static int height => 1080;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public static Camera main => Engine.live().OfType<Camera>()
			.OrderBy(c => c.tag == "MainCamera" ? 0 : 1).FirstOrDefault();
		float unit => 2 * orthographicSize / Screen.height;
		public Vector3 ScreenToWorldPoint(Vector3 p) =>
			transform.position + new Vector3((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, p.z);
		public Vector3 WorldToScreenPoint(Vector3 p) =>
			new Vector3((p.x - transform.position.x) / unit + Screen.width / 2f, (p.y - transform.position.y) / unit + Screen.height / 2f, p.z - transform.position.z);
	}

	public static class Application
	{
		public static int loadedLevel;
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static SystemLanguage systemLanguage =>
			(Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ru") ? SystemLanguage.Russian : SystemLanguage.English;
		public static void LoadLevel(int index) => Engine.pending = index;
		public static void LoadLevel(string name) => Engine.pending = Engine.sceneNames.IndexOf(name);
		/// <summary>
		/// This prints the address instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("open URL " + url);
		public static void Quit() => Console.WriteLine("quit");
	}

	public static class PlayerPrefs
	{
		static string file => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
		internal static Dictionary<string, int> read() => !File.Exists(file) ? new Dictionary<string, int>() :
			File.ReadAllLines(file).Select(l => l.Split('=')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => int.Parse(p[1]));
		public static int GetInt(string key, int defaultValue) => read().TryGetValue(key, out int v) ? v : defaultValue;
		public static int GetInt(string key) => GetInt(key, 0);
		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> all = read();
			all[key] = value;
			File.WriteAllLines(file, all.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine(message);
	}
}
