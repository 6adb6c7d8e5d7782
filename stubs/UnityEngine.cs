// Stand-in for the Unity engine (UnityEngine): only the members the ad manager calls. No engine runs here;
// the host (the example or a test) moves time on and runs coroutines.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		// the objects that exist; removing one destroys it
		public static readonly List<Object> live = new List<Object>();
		public string name;

		public Object() { live.Add(this); }

		// false for a missing or destroyed object, as in Unity
		public static implicit operator bool(Object o) { return o != null && live.Contains(o); }

		public static Object FindObjectOfType(Type type) { return live.Find(type.IsInstanceOfType); }

		// no scene is loaded here, so every object stays
		public static void DontDestroyOnLoad(Object target) { }
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component { }

	public class GameObject : Object
	{
		public GameObject(string name) { this.name = name; }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			return component;
		}
	}

	public static class Time
	{
		// moved on by the host
		public static float timeSinceLevelLoad;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Debug
	{
		// every line logged, for tests
		public static readonly List<string> lines = new List<string>();

		public static void Log(object message)
		{
			lines.Add(message.ToString());
			Console.WriteLine(message);
		}

		public static void LogWarning(object message) { Log("Warning: " + message); }
	}

	// Stands in for the Java bridge; here it reaches the Android notification plug-in only, and logs the call and the release.
	public class AndroidJavaClass : IDisposable
	{
		readonly string className;
		public AndroidJavaClass(string className) { this.className = className; }

		public void Dispose() { Debug.Log(className + " released"); }

		public void CallStatic(string methodName, params object[] args)
		{
			Debug.Log(className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}
}
