// Stands in for Unity's Java bridge on Android (AndroidJavaObject, AndroidJavaClass, AndroidJNI) and the phone's Java class Bridge.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		Type type;

		public AndroidJavaClass(string className)
		{
			// Unlike Unity, which reaches the Java class through JNI, this looks up a public C#
			// type in this assembly named after the last dot of className; static calls then go to
			// it by reflection, and a missing type or method gives null or default.
			string name = className.Substring(className.LastIndexOf('.') + 1);
			type = typeof(AndroidJavaClass).Assembly.GetExportedTypes().FirstOrDefault(t => t.Name == name);
		}

		object invoke(string methodName, object[] args)
		{
			if (args == null) args = new object[] { null };
			MethodInfo m = type == null ? null : type.GetMethods(BindingFlags.Public | BindingFlags.Static)
				.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
			return m == null ? null : m.Invoke(null, args);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			invoke(methodName, args);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return invoke(methodName, args) is T r ? r : default(T);
		}

		public T GetStatic<T>(string fieldName)
		{
			if (type == null) return default(T);
			FieldInfo f = type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static);
			PropertyInfo p = type.GetProperty(fieldName, BindingFlags.Public | BindingFlags.Static);
			object v = f != null ? f.GetValue(null) : p != null ? p.GetValue(null) : null;
			return v is T r ? r : default(T);
		}
	}

	public static class AndroidJNI
	{
		public static void AttachCurrentThread()
		{
		}
	}
}

public static class Bridge
{
	public static float light = 100f;
	public static bool home;
	public static int micMax;

	public static void cont(object context)
	{
	}

	public static float getLight()
	{
		return light;
	}

	public static bool getHome()
	{
		return home;
	}

	public static int isMicMax()
	{
		return micMax;
	}
}
