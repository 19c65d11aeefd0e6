// Stand-in for the Unity engine's object model: objects, game objects, components, transforms, behaviours.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class HideInInspector : Attribute { }

	public class Object
	{
		string objName;
		internal bool destroyed;
		public virtual string name { get => objName; set => objName = value; }

		public static void Destroy(Object obj) => Engine.destroyQueue.Add(obj);
		public static T FindObjectOfType<T>() where T : Component =>
			Engine.live().OfType<T>().FirstOrDefault();
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject go = ((original as Component)?.gameObject ?? (GameObject)original).Clone(null);
			go.transform.position = position;
			go.transform.rotation = rotation;
			Engine.wake(go);
			return go;
		}

		static bool isNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b) => isNull(a) && isNull(b) || ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !isNull(o);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool activeSelfValue = true;

		public GameObject(string name, params Type[] types) : this(name, types.Contains(typeof(RectTransform)))
		{
			foreach (Type t in types.Where(t => t != typeof(RectTransform))) AddComponent(t);
		}
		internal GameObject(string name, bool rect)
		{
			this.name = name;
			transform = rect ? new RectTransform() : new Transform();
			transform.attach(this);
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf => activeSelfValue;
		public bool activeInHierarchy => activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool active { get => activeInHierarchy; set => SetActive(value); }

		public void SetActive(bool value)
		{
			if (value == activeSelfValue) return;
			bool was = activeInHierarchy;
			activeSelfValue = value;
			if (was && !activeInHierarchy) Engine.each(this, b => b.disable());
			else if (!was && activeInHierarchy) Engine.wake(this);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.attach(this);
			components.Add(c);
			Engine.added(c);
			return c;
		}

		public static GameObject Find(string name) =>
			Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy && !o.destroyed);

		internal GameObject Clone(Transform parent)
		{
			GameObject go = new GameObject(name, transform is RectTransform) { tag = tag, activeSelfValue = activeSelfValue };
			go.transform.copyFrom(transform);
			go.transform.parent = parent;
			foreach (Component c in components.Skip(1))
			{
				Component n = (Component)c.MemberwiseCopy();
				if (n is Behaviour b) b.awoken = b.started = false;
				n.attach(go);
				go.components.Add(n);
			}
			foreach (Transform child in transform.children.ToList()) child.gameObject.Clone(go.transform);
			return go;
		}
	}

	public class Component : Object
	{
		GameObject owner;
		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public override string name { get => owner.name; set => owner.name = value; }
		public string tag { get => owner.tag; set => owner.tag = value; }
		internal virtual void attach(GameObject go) => owner = go;
		internal object MemberwiseCopy() => MemberwiseClone();
		public T GetComponent<T>() => owner.GetComponent<T>();
	}

	public class Transform : Component
	{
		Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get => parentValue;
			set
			{
				Vector3 p = position;
				parentValue?.children.Remove(this);
				parentValue = value;
				value?.children.Add(this);
				position = p;
			}
		}
		public int childCount => children.Count;
		public Transform GetChild(int i) => children[i];

		Vector3 scaleOf(Vector3 v, Vector3 s) => new Vector3(v.x * s.x, v.y * s.y, v.z * s.z);
		public Vector3 lossyScale => parentValue == null ? localScale : scaleOf(parentValue.lossyScale, localScale);
		public Vector3 position
		{
			get => parentValue == null ? localPosition : parentValue.position + parentValue.rotation * scaleOf(localPosition, parentValue.lossyScale);
			set
			{
				if (parentValue == null) { localPosition = value; return; }
				Vector3 s = parentValue.lossyScale;
				Vector3 d = Quaternion.Euler(0, 0, -parentValue.rotation.eulerAngles.z) * (value - parentValue.position);
				localPosition = new Vector3(d.x / s.x, d.y / s.y, s.z == 0 ? d.z : d.z / s.z);
			}
		}
		public Quaternion rotation
		{
			get => parentValue == null ? localRotation : parentValue.rotation * localRotation;
			set => localRotation = parentValue == null ? value : Quaternion.Euler(0, 0, value.eulerAngles.z - parentValue.rotation.eulerAngles.z);
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		internal void copyFrom(Transform t)
		{
			localPosition = t.localPosition;
			localRotation = t.localRotation;
			localScale = t.localScale;
		}
	}

	public class RectTransform : Transform { }

	public class Behaviour : Component
	{
		bool enabledValue = true;
		internal bool awoken, started;
		public bool enabled
		{
			get => enabledValue;
			set
			{
				if (value == enabledValue) return;
				if (!value && gameObject.activeInHierarchy) disable();
				enabledValue = value;
				if (value && gameObject.activeInHierarchy) Engine.wake(this);
			}
		}
		internal void disable() { if (enabledValue && awoken) Engine.send(this, "OnDisable"); }
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string method, float time) => Engine.invokes.Add((this, method, Time.time + time));
		public static void print(object message) => Debug.Log(message);
	}
}
