// Stand-in for the Unity engine: the members that the menu script and its scene host call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine {
	public class Object {
		public static T FindObjectOfType<T>() => GameObject.all.SelectMany(g => g.parts).OfType<T>().FirstOrDefault();
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component {
		public static void print(object message) => Console.WriteLine(message);
		/// <summary>
		/// Runs on a separate thread and ignores Time.timeScale, while Unity invokes on the main
		/// thread after scaled time.
		/// </summary>
		public void Invoke(string method, float seconds) { new Thread(() => { Thread.Sleep((int)(seconds * 1000)); gameObject.SendMessage(method); }).Start(); }
	}

	public class AudioSource : Component {
		public void Play() => Console.WriteLine(gameObject.name + " played");
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new();
		internal List<Component> parts = new();
		public string name;
		public bool activeSelf = true;

		public GameObject(string name) { this.name = name; all.Add(this); }
		/// <summary>
		/// Finds inactive objects too, whereas Unity's Find returns only active ones.
		/// </summary>
		public static GameObject Find(string name) => all.Find(g => g.name == name);
		public T AddComponent<T>() where T : Component, new() { var part = new T { gameObject = this }; parts.Add(part); return part; }
		public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
		public void SetActive(bool value) { activeSelf = value; Console.WriteLine(name + (value ? " shown" : " hidden")); }

		// Private methods too, as the engine calls them
		public void SendMessage(string method) {
			// A missing receiver is silently skipped here; Unity logs an error by default.
			foreach (var part in parts)
				part.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(part, null);
		}
	}

	// Kept in a file, so that values last from one launch to the next
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Load() => File.Exists(file) ? File.ReadLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();
		public static int GetInt(string key, int defaultValue = 0) => Load().TryGetValue(key, out var value) ? value : defaultValue;

		public static void SetInt(string key, int value) {
			var values = Load();
			values[key] = value;
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		// The key the host presses for one frame
		public static KeyCode pressed;
		public static bool GetKeyDown(KeyCode key) => key == pressed;
	}

	public static class Application {
		public static void LoadLevel(string name) => Console.WriteLine("Level loaded: " + name);
		public static void OpenURL(string url) => Console.WriteLine("URL opened: " + url);
		public static void Quit() { Console.WriteLine("Quit"); Environment.Exit(0); }
	}
}
