// Stand-in for the Unity engine's immediate-mode GUI and the value types it takes: only the
// members the game's scripts call. Nothing is drawn; buttons take the host's click, labels keep
// their text for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill }

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public float sqrMagnitude { get { return x * x + y * y; } }

		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
	}

	// A 2D affine transform: the rows (m00 m01 m03) and (m10 m11 m13).
	public struct Matrix4x4
	{
		public float m00, m01, m03, m10, m11, m13;

		public static Matrix4x4 identity { get { return new Matrix4x4 { m00 = 1, m11 = 1 }; } }

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			return new Matrix4x4 {
				m00 = a.m00 * b.m00 + a.m01 * b.m10, m01 = a.m00 * b.m01 + a.m01 * b.m11, m03 = a.m00 * b.m03 + a.m01 * b.m13 + a.m03,
				m10 = a.m10 * b.m00 + a.m11 * b.m10, m11 = a.m10 * b.m01 + a.m11 * b.m11, m13 = a.m10 * b.m03 + a.m11 * b.m13 + a.m13
			};
		}
	}

	public class GUIStyle
	{
		public int fontSize;
		public float fixedWidth;

		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle verticalScrollbar = new GUIStyle();
		public GUIStyle verticalScrollbarThumb = new GUIStyle();
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			float c = Mathf.Cos(angle * 3.1415927f / 180), s = Mathf.Sin(angle * 3.1415927f / 180);
			Matrix4x4 rotation = new Matrix4x4 { m00 = c, m01 = -s, m03 = pivot.x - c * pivot.x + s * pivot.y, m10 = s, m11 = c, m13 = pivot.y - s * pivot.x - c * pivot.y };
			GUI.matrix = rotation * GUI.matrix;
		}
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; }
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static Color color { get; set; } = new Color(1, 1, 1, 1);

		// The click that the frame's first button under it takes; null once taken.
		internal static Vector2? click;
		internal static readonly List<string> labels = new List<string>();
		// The open scroll view's position on the screen and its scroll.
		static Rect? scrollPosition;
		static Vector2 scroll;

		public static void DrawTexture(Rect position, Texture2D image) { }
		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { }

		public static void Label(Rect position, string text) { labels.Add(text); }

		public static bool Button(Rect position, string text)
		{
			if (click == null)
				return false;
			if (scrollPosition != null) {
				if (!scrollPosition.Value.Contains(click.Value))
					return false;
				position.x += scrollPosition.Value.x - scroll.x;
				position.y += scrollPosition.Value.y - scroll.y;
			}
			if (!position.Contains(click.Value))
				return false;
			click = null;
			return true;
		}

		// The scroll is kept within what the view's size beyond position allows.
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar)
		{
			scrollPosition.x = System.Math.Max(0, System.Math.Min(scrollPosition.x, viewRect.width - position.width));
			scrollPosition.y = System.Math.Max(0, System.Math.Min(scrollPosition.y, viewRect.height - position.height));
			GUI.scrollPosition = position;
			scroll = scrollPosition;
			return scrollPosition;
		}

		public static void EndScrollView() { scrollPosition = null; }
	}
}
