// Stand-in for the Unity engine's Input, Touch, TouchPhase and KeyCode: only the members the
// game's scripts call. The host sets the keys, the mouse position and the touches of a frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;

		public Touch(TouchPhase phase, Vector2 position, Vector2 deltaPosition) { this.phase = phase; this.position = position; this.deltaPosition = deltaPosition; }
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		// From the bottom-left of the screen, y up.
		public static Vector2 mousePosition { get; internal set; }
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(string name) { return keys.Contains((KeyCode)System.Enum.Parse(typeof(KeyCode), name, true)); }
	}
}
