// Stand-in for the Unity engine's objects, components, resources, audio, player prefs and the
// static Time, Screen, Random, Mathf and Application classes: only the members the game's
// scripts call. Nothing is shown or played; see Host for how a program plays the engine.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Texture2D : Object { }
	public class AudioClip : Object { }

	public class TextAsset : Object
	{
		public string text;
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;

		// Runs the routine through to its end at once; WaitForSeconds is only a marker here.
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext()) { }
		}

		// The engine's log, kept off standard output, which shows the screen.
		public static void print(object message)
		{
			System.Console.Error.WriteLine(message);
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		// Calls the method of that name on each component, the value converted to its parameter's type.
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, new[] { System.Convert.ChangeType(value, method.GetParameters()[0].ParameterType) }, null);
			}
		}
	}

	public static class Resources
	{
		// A TextAsset with the text of the file of that name, whatever its extension, in the
		// Resources folder beside the program; null where there is none.
		public static Object Load(string path)
		{
			string folder = Path.Combine(System.AppContext.BaseDirectory, "Resources");
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == path) : null;
			if (file == null)
				return null;
			return new TextAsset { name = path, text = File.ReadAllText(file) };
		}
	}

	public class AudioSource : Object
	{
		public void Play() { Say("Play", null); }
		public void Stop() { Say("Stop", null); }
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) { Say("PlayOneShot", clip); }

		void Say(string what, AudioClip clip)
		{
			System.Console.WriteLine("audio: " + name + " " + what + (clip == null ? "" : " " + clip.name));
		}
	}

	public static class PlayerPrefs
	{
		internal static string file = Path.Combine(System.AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, int>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file)) {
							string[] pair = line.Split('\t');
							values[pair[0]] = int.Parse(pair[1]);
						}
				}
				return values;
			}
		}

		internal static void Open(string path)
		{
			file = path;
			values = null;
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue = 0) { return Values.TryGetValue(key, out int value) ? value : defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void Save() { File.WriteAllLines(file, Values.Select(p => p.Key + "\t" + p.Value)); }
	}

	public static class Application
	{
		public static void Quit() { Host.QuitAsked = true; }
		public static void LoadLevel(string name) { Host.LevelAsked = name; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
		public static float dpi { get; internal set; }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int seed { set { generator = new System.Random(value); } }

		// The upper bound is excluded.
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public static class Mathf
	{
		public const float PI = (float)System.Math.PI;

		public static float Sin(float f) { return (float)System.Math.Sin(f); }
		public static float Cos(float f) { return (float)System.Math.Cos(f); }
		public static float Floor(float f) { return (float)System.Math.Floor(f); }
		public static float Ceil(float f) { return (float)System.Math.Ceiling(f); }
		public static float Round(float f) { return (float)System.Math.Round(f); }
		public static float Abs(float f) { return System.Math.Abs(f); }
	}
}
