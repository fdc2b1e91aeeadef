// Stand-in for the Unity engine: the members the scripts call; the host sets Time and SystemInfo and sends messages.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// This is true for any non-null reference here; in Unity, destroyed objects are also
		/// false.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null; }
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();
		public string tag;
		public bool activeSelf = true;

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.Find(c => c is T) as T; }

		public void SetActive(bool value) { activeSelf = value; }

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components)
			{
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public bool CompareTag(string tag) { return gameObject.tag == tag; }
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour { }
	public class Collider : Behaviour { }
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class HeaderAttribute : System.Attribute { public HeaderAttribute(string header) { } }

	public static class PlayerPrefs
	{
		/// <summary>
		/// Prefs are kept in memory only, unlike Unity, which saves them to disk.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	/// <summary>
	/// This field can be set here; Unity's deltaTime is read-only.
	/// </summary>
	public static class Time { public static float deltaTime; }

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	/// <summary>
	/// This field can be set here; in Unity it is read-only.
	/// </summary>
	public static class SystemInfo { public static bool supportsGyroscope; }

	public class Gyroscope { public bool enabled; }
	public static class Input { public static Gyroscope gyro = new Gyroscope(); }
}

namespace UnityEngine.UI
{
}
