// A stand-in for the Unity engine, written for this project: the immediate-mode GUI and gizmos.
// Nothing is rendered: each draw is recorded in Host.Drawn with its rect on screen (origin
// top-left), and a button returns true in the GUI pass after the host clicks inside it.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public enum EventType { Repaint }

	/// <summary>The GUI event of the OnGUI pass: the stand-in runs one pass a frame, the repaint.</summary>
	public class Event
	{
		public static Event current { get; } = new Event();

		public EventType type { get { return EventType.Repaint; } }
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		public FontStyle fontStyle;
	}

	public class GUISkin : Object
	{
	}

	public static class GUI
	{
		/// <summary>A group or layout area: its rect on screen and, for an area, where the next button goes.</summary>
		internal class Space
		{
			public Rect rect;
			public float next;
		}

		internal static readonly Stack<Space> spaces = new Stack<Space>();

		public static GUISkin skin;
		public static Color color = Color.white;

		internal static Rect OnScreen(Rect r)
		{
			if (spaces.Count == 0)
				return r;
			Rect s = spaces.Peek().rect;
			return new Rect(s.x + r.x, s.y + r.y, r.width, r.height);
		}

		internal static Rect Record(string what, Rect onScreen, object content)
		{
			Host.drawn.Add(new Drawing { what = what, rect = onScreen, content = content });
			return onScreen;
		}

		internal static bool Clicked(Rect onScreen)
		{
			return Host.click.HasValue && onScreen.Contains(Host.click.Value);
		}

		public static bool Button(Rect position, string text)
		{
			return Clicked(Record("Button", OnScreen(position), text));
		}

		public static bool Button(Rect position, Texture image)
		{
			return Clicked(Record("Button", OnScreen(position), image));
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Record("Label", OnScreen(position), text);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			Record("Texture", OnScreen(position), image);
		}

		public static void BeginGroup(Rect position)
		{
			spaces.Push(new Space { rect = OnScreen(position) });
		}

		public static void EndGroup()
		{
			spaces.Pop();
		}
	}

	public static class GUILayout
	{
		/// <summary>Height of a layout button; buttons stack down from the area's top, full width.</summary>
		public const float ButtonHeight = 20;

		public static void BeginArea(Rect screenRect)
		{
			GUI.BeginGroup(screenRect);
		}

		public static void BeginArea(Rect screenRect, Texture image)
		{
			GUI.Record("Area", GUI.OnScreen(screenRect), image);
			GUI.BeginGroup(screenRect);
		}

		public static void EndArea()
		{
			GUI.EndGroup();
		}

		public static bool Button(string text)
		{
			GUI.Space area = GUI.spaces.Peek();
			Rect r = new Rect(area.rect.x, area.rect.y + area.next, area.rect.width, ButtonHeight);
			area.next += ButtonHeight;
			return GUI.Clicked(GUI.Record("Button", r, text));
		}
	}

	public static class Gizmos
	{
		/// <summary>Recorded as a Cube whose rect holds the centre's x/y and the size's x/y; content is the size.</summary>
		public static void DrawCube(Vector3 center, Vector3 size)
		{
			GUI.Record("Cube", new Rect(center.x, center.y, size.x, size.y), size);
		}
	}
}
