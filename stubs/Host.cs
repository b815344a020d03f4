// Not part of the engine: the few calls through which a host program (the example, or a test)
// plays the engine for the stand-ins in this folder.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public static bool QuitAsked { get; internal set; }
		// The level that Application.LoadLevel asked for; the host clears it once shown.
		public static string LevelAsked { get; set; }
		// The texts that the last frame labelled.
		public static IReadOnlyList<string> Labels { get { return GUI.labels; } }

		// An empty scene with no input; player prefs read from the given file, or the default one.
		public static void Reset(string prefsFile = null)
		{
			GameObject.scene.Clear();
			GUI.labels.Clear();
			GUI.click = null;
			Input.keys.Clear();
			Input.touches = new Touch[0];
			QuitAsked = false;
			LevelAsked = null;
			PlayerPrefs.Open(prefsFile ?? PlayerPrefs.file);
		}

		public static void SetScreen(int width, int height, float dpi)
		{
			Screen.width = width;
			Screen.height = height;
			Screen.dpi = dpi;
		}

		// A click for the next frame at x, y from the top-left.
		public static void Click(float x, float y)
		{
			GUI.click = new Vector2(x, y);
			Input.mousePosition = new Vector2(x, Screen.height - y);
		}

		public static void Key(KeyCode key) { Input.keys.Add(key); }

		public static void Touches(params Touch[] touches) { Input.touches = touches; }

		// Start on a component's first frame, then Update, then OnGUI, over every component;
		// the frame's input is used up after it.
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> components = GameObject.scene.SelectMany(o => o.components).ToList();
			foreach (MonoBehaviour component in components.Where(c => !c.started).ToList()) {
				component.started = true;
				Call(component, "Start");
			}
			foreach (MonoBehaviour component in components)
				Call(component, "Update");
			GUI.labels.Clear();
			foreach (MonoBehaviour component in components)
				Call(component, "OnGUI");
			GUI.click = null;
			Input.keys.Clear();
			Input.touches = new Touch[0];
		}

		static void Call(MonoBehaviour component, string name)
		{
			MethodInfo method = component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (method != null)
				method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
