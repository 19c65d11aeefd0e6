// The scenes, built in code as the engine would load them, and the helpers that make an object in one line.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static readonly string[] names = { "menu", "room", "end", "level1", "level2", "level3", "level4", "level5", "level6", "level7", "level8", "level9", "megaend", "bonus" };

	public static void register()
	{
		if (Engine.sceneNames.Count == 0) Engine.sceneNames.AddRange(names);
		Engine.scenes[0] = menu;
		Engine.scenes[1] = room;
		Engine.scenes[2] = end;
		for (int i = 3; i <= 11; i++)
		{
			int n = i;
			Engine.scenes[n] = () => level(n);
		}
		Engine.scenes[12] = megaend;
		Engine.scenes[13] = bonus;
	}

	// A world object at (x, y); a UI object (ui) is placed in screen pixels.
	static GameObject obj(string name, float x = 0, float y = 0, GameObject parent = null, string tag = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.transform.position = new Vector3(x, y, 0);
		if (tag != null) go.tag = tag;
		return go;
	}

	static GameObject ui(string name, float x = 960, float y = 540, GameObject parent = null)
	{
		GameObject go = new GameObject(name, typeof(RectTransform));
		go.transform.parent = parent?.transform;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	// A UI image (its sprite named after it unless given) and a UI button.
	static GameObject image(string name, float x, float y, GameObject parent, string sprite = null)
	{
		GameObject go = ui(name, x, y, parent);
		add<Image>(go, i => i.sprite = new Sprite { name = sprite ?? name });
		return go;
	}

	static GameObject button(string name, float x, float y, GameObject parent, string sprite = null)
	{
		GameObject go = image(name, x, y, parent, sprite);
		add<Button>(go);
		return go;
	}

	static T add<T>(GameObject go, Action<T> set = null) where T : Component
	{
		T c = go.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	static GameObject sprite(string name, float x, float y, GameObject parent = null, Color? c = null)
	{
		GameObject go = obj(name, x, y, parent);
		add<SpriteRenderer>(go, s => s.color = c ?? Color.white);
		return go;
	}

	static GameObject off(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	// A solid (or trigger) box of w by h.
	static BoxCollider2D box(GameObject go, float w, float h, bool trigger = false) =>
		add<BoxCollider2D>(go, b => { b.size = new Vector2(w, h); b.isTrigger = trigger; });

	static GameObject solid(string name, float x, float y, float w, float h, GameObject parent = null)
	{
		GameObject go = obj(name, x, y, parent);
		box(go, w, h);
		return go;
	}

	static AudioSource sound(string name, GameObject parent = null) => add<AudioSource>(obj(name, 0, 0, parent));

	static Camera camera(float x = 0, float y = 0)
	{
		GameObject go = obj("Main Camera", x, y, null, "MainCamera");
		go.transform.position = new Vector3(x, y, -10);
		return add<Camera>(go);
	}
}
