// Stand-in for the Unity engine, the host that loads these scripts: only the members they call.
// It sends Unity's messages and plays frames; nothing is drawn, simulated or heard.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		internal static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();
		public string name;
		public string tag;
		public bool activeSelf { get; private set; } = true;
		/// <summary>
		/// Ignores parents here, unlike Unity, where an inactive parent also makes its children
		/// inactive in the hierarchy.
		/// </summary>
		public bool activeInHierarchy => activeSelf;

		public GameObject (string name)
		{
			this.name = name;
			scene.Add(this);
		}

		internal IEnumerable<Component> Components => components.ToArray();

		public T AddComponent<T> () where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (activeSelf)
				component.Enable();
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();

		public void SetActive (bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			foreach (var component in Components)
				if (value)
					component.Enable();
				else
					component.Send("OnDisable");
		}

		public void SendMessage (string methodName)
		{
			// With no receiver this stays silent, unlike Unity's SendMessage, which logs an error
			// by default.
			foreach (var component in Components)
				component.Send(methodName);
		}

		public static GameObject FindGameObjectWithTag (string tag) => scene.FirstOrDefault(o => o.activeSelf && o.tag == tag);
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		internal bool awake, started;

		internal void Enable ()
		{
			if (!awake)
			{
				awake = true;
				Send("Awake");
			}
			Send("OnEnable");
		}

		internal void Send (string methodName)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			method?.Invoke(this, null);
		}
	}

	public class MonoBehaviour : Component
	{
		public void Invoke (string methodName, float time) => Player.invokes.Add((Player.now + time, this, methodName));

		public static void print (object message) => Debug.Log(message);
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true here, unlike Unity, where it turns false when the clip ends.
		/// </summary>
		public void Play () => isPlaying = true;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Ints kept in memory only, unlike Unity, which saves prefs to disk.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key, int defaultValue = 0) => ints.TryGetValue(key, out var value) ? value : defaultValue;
		public static void SetInt (string key, int value) => ints[key] = value;
		public static bool HasKey (string key) => ints.ContainsKey(key);
		public static void DeleteAll () => ints.Clear();
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string loadedLevelName;
		/// <summary>
		/// Settable here; in Unity it is read-only, from the device.
		/// </summary>
		public static NetworkReachability internetReachability = NetworkReachability.NotReachable;

		// Unloads the scene's objects and their pending Invokes; the caller builds the next scene.
		public static void LoadLevel (string name)
		{
			loadedLevelName = name;
			GameObject.scene.Clear();
			Player.invokes.Clear();
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine(message);
	}

	// The host's player loop: frames of 0.1 s, each sending Start (once) and Update to every active
	// MonoBehaviour, then the Invokes that are due in scaled time.
	public static class Player
	{
		internal static double now;
		internal static List<(double due, MonoBehaviour target, string methodName)> invokes = new List<(double, MonoBehaviour, string)>();

		public static void Run (float seconds)
		{
			for (int frame = 0; frame < Math.Round(seconds / 0.1); frame++)
			{
				Time.deltaTime = 0.1f * Time.timeScale;
				now += Time.deltaTime;
				foreach (var behaviour in GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.Components).OfType<MonoBehaviour>().ToArray())
				{
					if (!behaviour.started)
					{
						behaviour.started = true;
						behaviour.Send("Start");
					}
					behaviour.Send("Update");
				}
				foreach (var due in invokes.Where(i => i.due <= now + 1e-4).ToArray())
				{
					invokes.Remove(due);
					due.target.Send(due.methodName);
				}
			}
		}
	}
}
