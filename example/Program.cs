// The start: does the engine's and the scene's part for one screen and no more. It puts the
// screen's components on game objects, fills their inspector fields with blank placeholders and
// runs frames from the commands typed on standard input.
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds one screen by name, then steps frames for typed commands; Main ties both to standard
/// input and output.
/// </summary>
public static class Screens
{
	/// <summary>
	/// One frame is 0.02 s, and wait turns seconds into Round(seconds / FrameLength) frames, so
	/// wait 0.1 runs 5 frames and wait 3 runs 150.
	/// </summary>
	public const float FrameLength = 1f / 50;

	/// <summary>
	/// An array field whose name is a key here gets a new array of that length, each element a new
	/// instance named like bunga[0] to bunga[11].
	/// </summary>
	static readonly Dictionary<string, int> array_sizes = new Dictionary<string, int> {
		{ "bunga", 12 }, { "tombol_bunga", 6 }, { "nomer", 31 }, { "nomer_grey", 31 }, { "nomer_punggung", 10 }, { "ikon_posisi", 4 }
	};
	/// <summary>
	/// Cloned for each component, so a component's edits never reach this shared list.
	/// </summary>
	static readonly string[] position_names = { "Penjaga Gawang", "Bek", "Gelandang", "Penyerang" };
	static readonly System.Type[] placeholder_types = { typeof(Texture2D), typeof(GUISkin), typeof(AudioSource), typeof(AudioClip) };

	// The screen's component on a new game object, as its scene has it on a 720 x 1280 screen;
	// null for an unknown screen.
	public static MonoBehaviour Build(string screen)
	{
		// Set before the component exists, so its constructor and every later frame read a 720 by
		// 1280 screen.
		Host.SetScreen(720, 1280, 0);
		MonoBehaviour component;
		if (screen == "acak")
			component = new GameObject(screen).AddComponent<acak>();
		else if (screen == "script_question")
			component = new GameObject(screen).AddComponent<script_question>();
		else if (screen == "roller_dice") {
			component = new GameObject(screen).AddComponent<roller_dice>();
			// Created after the screen's own object, so each frame calls roller_dice's Start and
			// Update before this one's.
			ScriptSwipe swipe = new GameObject("swipe").AddComponent<ScriptSwipe>();
			Fill(swipe);
			swipe.ob = component.gameObject;
		} else
			return null;
		// Filled after AddComponent, so these values replace whatever the constructor set.
		Fill(component);
		return component;
	}

	static void Fill(MonoBehaviour component)
	{
		// The rules are tried in order: the enum_posisi name, then a named array, then an exact
		// type from placeholder_types. Any other field keeps its value.
		foreach (FieldInfo field in component.GetType().GetFields()) {
			if (field.Name == "enum_posisi")
				field.SetValue(component, position_names.Clone());
			else if (field.FieldType.IsArray && array_sizes.TryGetValue(field.Name, out int size)) {
				System.Array array = System.Array.CreateInstance(field.FieldType.GetElementType(), size);
				for (int i = 0; i < size; i++)
					array.SetValue(Placeholder(field.FieldType.GetElementType(), field.Name + "[" + i + "]"), i);
				field.SetValue(component, array);
			} else if (System.Array.IndexOf(placeholder_types, field.FieldType) >= 0)
				field.SetValue(component, Placeholder(field.FieldType, field.Name));
		}
	}

	static UnityEngine.Object Placeholder(System.Type type, string name)
	{
		UnityEngine.Object placeholder = (UnityEngine.Object)System.Activator.CreateInstance(type);
		// AudioSource prints this name with Play, Stop and PlayOneShot.
		placeholder.name = name;
		return placeholder;
	}

	// Runs the frames of one command; false for a line it does not know.
	public static bool Run(string line)
	{
		// Repeated spaces are dropped. numbers needs the second word, and the third if given, to
		// parse in the invariant culture, so 0.5 always takes a dot.
		string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		float a = 0, b = 0;
		bool numbers = words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out a)
			&& (words.Length == 2 || float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out b));
		if (words.Length == 2 && words[0] == "wait" && numbers) {
			// wait 0.5 runs Round(0.5 / 0.02) = 25 frames; zero or negative seconds run none.
			for (int i = 0; i < System.Math.Round(a / FrameLength); i++)
				Host.Frame(FrameLength);
		} else if (words.Length == 3 && words[0] == "click" && numbers) {
			// The click lasts this one frame: the first OnGUI button that contains it takes it.
			Host.Click(a, b);
			Host.Frame(FrameLength);
		} else if (words.Length == 2 && words[0] == "key" && words[1] == "escape") {
			Host.Key(KeyCode.Escape);
			Host.Frame(FrameLength);
		} else if (words.Length == 3 && words[0] == "swipe" && numbers)
			Swipe(a, b);
		else
			return false;
		return true;
	}

	// A touch that begins still, moves over two frames and ends still, a frame each.
	static void Swipe(float dx, float dy)
	{
		// The start is the screen's centre, 360, 640 here. swipe 200 0 visits x = 360, 460, 560,
		// 560 with x deltas 0, 100, 100, 0.
		Vector2 start = new Vector2(Screen.width / 2, Screen.height / 2), half = new Vector2(dx / 2, dy / 2);
		Vector2 middle = new Vector2(start.x + half.x, start.y + half.y), end = new Vector2(start.x + dx, start.y + dy);
		Touch[] frames = {
			new Touch(TouchPhase.Began, start, new Vector2(0, 0)),
			new Touch(TouchPhase.Moved, middle, half),
			new Touch(TouchPhase.Moved, end, half),
			new Touch(TouchPhase.Ended, end, new Vector2(0, 0))
		};
		foreach (Touch touch in frames) {
			Host.Touches(touch);
			Host.Frame(FrameLength);
		}
	}

	static int Main(string[] args)
	{
		const string usage = "commands: wait S | click X Y | key escape | swipe DX DY";
		// Anything but one known screen name prints usage to standard error and exits with 2.
		MonoBehaviour screen = args.Length == 1 ? Build(args[0]) : null;
		if (screen == null) {
			System.Console.Error.WriteLine("usage: dotnet run --project example -- acak|roller_dice|script_question");
			return 2;
		}
		System.Console.WriteLine(usage);
		string line;
		while (!Host.QuitAsked && (line = System.Console.ReadLine()) != null) {
			if (!Run(line)) {
				System.Console.WriteLine(usage);
				continue;
			}
			foreach (string label in Host.Labels)
				System.Console.WriteLine("label: " + label);
			// Prints only the primitive and string fields declared by the screen's own class, as
			// they stand after the command's last frame.
			foreach (FieldInfo field in screen.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				if (field.FieldType.IsPrimitive || field.FieldType == typeof(string))
					System.Console.WriteLine(field.Name + " = " + System.Convert.ToString(field.GetValue(screen), CultureInfo.InvariantCulture));
			if (Host.LevelAsked != null) {
				System.Console.WriteLine("LoadLevel: " + Host.LevelAsked);
				// Cleared so that each level request is printed once.
				Host.LevelAsked = null;
			}
		}
		if (Host.QuitAsked)
			System.Console.WriteLine("Application.Quit");
		return 0;
	}
}
