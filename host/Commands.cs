// The host's commands (DESIGN.md): frames, clicks, pointer, tilt, keys, focus, light, scenes, show, prefs.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
	/// <summary>
	/// Invariant culture, so "0.5" parses the same under any locale.
	/// </summary>
	static float num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>
	/// Names can repeat; active objects come first, and the result is null when none matches, so
	/// the caller's next member access throws and Program prints the error.
	/// </summary>
	public static GameObject find(string name) =>
		Engine.objects.Where(o => o.name == name).OrderBy(o => o.activeInHierarchy ? 0 : 1).FirstOrDefault();

	static Vector3 screen(string[] w)
	{
		// Two numbers are world coordinates turned into screen pixels; "@name" instead picks an
		// object, joining the remaining words so names with spaces work.
		if (!w[1].StartsWith("@")) return Camera.main.WorldToScreenPoint(new Vector3(num(w[1]), num(w[2]), 0));
		Transform t = find(string.Join(" ", w.Skip(1)).Substring(1)).transform;
		// A UI object's position is taken as it stands; a world object's is projected through the
		// main camera.
		return t is RectTransform ? t.position : Camera.main.WorldToScreenPoint(t.position);
	}

	public static void run(string line)
	{
		// Dropping empty entries keeps doubled spaces from shifting the words.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		string rest = string.Join(" ", w.Skip(1));
		switch (w[0])
		{
			// Without a count, one frame runs.
			case "frames": for (int i = w.Length > 1 ? int.Parse(w[1]) : 1; i > 0; i--) Engine.frame(); break;
			case "click": click(find(w[1]), w[2], w.Length > 3 ? w[3] : null); break;
			case "down": Engine.pointer(screen(w), true); break;
			case "move": Engine.pointer(screen(w), null); break;
			// The release reuses the last pointer position instead of taking coordinates.
			case "up": Engine.pointer(Input.mousePosition, false); break;
			case "tilt": Input.acceleration = new Vector3(num(w[1]), num(w[2]), 0); break;
			case "key": Engine.key(Enum.Parse<KeyCode>(w[1]), null); break;
			case "hold": Engine.key(Enum.Parse<KeyCode>(w[1]), true); break;
			case "release": Engine.key(Enum.Parse<KeyCode>(w[1]), false); break;
			case "focus": Engine.focus(w[1] == "1"); break;
			case "light": Bridge.light = num(w[1]); break;
			case "scene": Engine.load(int.Parse(w[1])); break;
			// With a name only that object is printed, without one every object the engine holds.
			case "show": foreach (GameObject go in w.Length > 1 ? new[] { find(rest) } : Engine.objects.ToArray()) show(go); break;
			case "prefs": foreach (var p in PlayerPrefs.read()) Console.WriteLine($"{p.Key}={p.Value}"); break;
			default: Console.WriteLine("unknown command " + w[0]); break;
		}
	}

	static void click(GameObject go, string method, string arg)
	{
		// Starts are run before the handler and the frame is ended after it.
		Engine.starts();
		// A button's handler may sit on a parent (the canvas), as its onClick names it.
		for (Transform p = go.transform; p != null; p = p.parent)
		foreach (Component c in p.gameObject.GetComponents<Component>())
		{
			// Walks from the object up through its parents; the first component with a public
			// method of that name taking no argument, or one when an argument is given, is
			// invoked.
			MethodInfo m = c.GetType().GetMethods().FirstOrDefault(m => m.Name == method && m.GetParameters().Length == (arg == null ? 0 : 1));
			if (m == null) continue;
			Type t = arg == null ? null : m.GetParameters()[0].ParameterType;
			// The text is parsed as int or float to match the parameter; any other type gets the
			// string itself.
			object v = t == typeof(int) ? int.Parse(arg) : t == typeof(float) ? num(arg) : arg;
			m.Invoke(c, arg == null ? null : new[] { v });
			Engine.endFrame();
			return;
		}
		// Reached only when nothing on the parent chain matched.
		Console.WriteLine($"no {method} on {go.name}");
	}

	public static void show(GameObject go)
	{
		Console.WriteLine($"{go.name} active={go.activeInHierarchy} position={go.transform.position}");
		foreach (Component c in go.GetComponents<Component>())
		{
			string state = c switch
			{
				Text t => $"text=\"{t.text}\" color={t.color}",
				TextMesh t => $"text=\"{t.text}\" color={t.color}",
				Image i => $"sprite={i.sprite?.name} color={i.color}",
				SpriteRenderer s => $"sprite={s.sprite?.name} color={s.color} flipX={s.flipX}",
				AudioSource a => $"playing={a.isPlaying} volume={a.volume:0.00}",
				Rigidbody2D r => $"velocity={r.velocity} gravityScale={r.gravityScale}",
				Button b => $"interactable={b.interactable}",
				Camera cam => $"size={cam.orthographicSize:0.00}",
				_ => ""
			};
			// Disabled behaviours are flagged, so an inactive script still shows in the listing.
			string off = c is Behaviour b2 && !b2.enabled ? " (disabled)" : "";
			Console.WriteLine($"  {c.GetType().Name}{off} {state}");
		}
	}
}
