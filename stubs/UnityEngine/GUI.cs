// Stand-in for Unity's immediate-mode GUI (not Unity). Nothing is rendered: each pass records what
// it drew, with rects in screen pixels, and the host reads that back as text. A click is the point
// where the mouse was let go; the first enabled control under it takes it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextClipping { Overflow, Clip }
	public enum TextAnchor { MiddleCenter }
	public enum FontStyle { Normal }
	public enum EventType { Repaint }

	/// <summary>The GUI event being handled. The stand-in runs one GUI pass a frame, which both takes
	/// input and draws, so that pass is the repaint.</summary>
	public class Event
	{
		public static readonly Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name = string.Empty;
		public Font font;
		public int fontSize;
		public FontStyle fontStyle;
		public TextClipping clipping;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
		/// <summary>A style named in the current skin, as GUI.Button(rect, text, "Close") asks for.</summary>
		public static implicit operator GUIStyle(string str) { return new GUIStyle { name = str }; }
	}

	/// <summary>One thing a GUI pass drew: kind is label, texture, button, toggle, field, scroll or scrollbar.</summary>
	class GUIItem
	{
		public string kind, text;
		public Rect rect;
		public bool enabled;
		public override string ToString()
		{
			return kind + " " + text + " " + rect + (enabled ? string.Empty : " disabled");
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static int depth;
		public static bool enabled = true;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		internal static Vector2? click;
		internal static string typed;
		internal static int focus = -1;
		static int fields;
		static Vector2 offset;
		static readonly Stack<Vector2> offsets = new Stack<Vector2>();
		static List<GUIItem> pass = new List<GUIItem>();

		/// <summary>What the last pass drew, in drawing order.</summary>
		internal static List<GUIItem> Drawn { get; private set; }

		internal static void Reset()
		{
			Drawn = new List<GUIItem>();
			pass = new List<GUIItem>();
			click = null;
			typed = null;
			focus = -1;
		}
		internal static void BeginPass()
		{
			Drawn = pass = new List<GUIItem>();
			fields = 0;
			offset = Vector2.zero;
			offsets.Clear();
		}

		static Rect Place(string kind, string text, Rect r)
		{
			Rect screen = matrix.ToScreen(new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height));
			pass.Add(new GUIItem { kind = kind, text = text, rect = screen, enabled = enabled });
			return screen;
		}

		static bool Clicked(Rect screen)
		{
			if (!enabled || click == null || !screen.Contains(click.Value))
				return false;
			click = null;
			return true;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Place("label", "\"" + text + "\"", position);
		}
		public static void DrawTexture(Rect position, Texture image)
		{
			Place("texture", image == null ? "none" : image.name, position);
		}
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Clicked(Place("button", style.name, position));
		}
		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			bool result = Clicked(Place("toggle", style.name, position)) ? !value : value;
			pass[pass.Count - 1].text += result ? " on" : " off";
			return result;
		}
		/// <summary>A tap focuses the field; text the host types goes into the focused one.</summary>
		public static string TextField(Rect position, string text)
		{
			int index = fields++;
			if (Clicked(Place("field", string.Empty, position)))
				focus = index;
			if (focus == index && typed != null)
			{
				text += typed;
				typed = null;
			}
			pass[pass.Count - 1].text = "\"" + text + "\"" + (focus == index ? " focused" : string.Empty);
			return text;
		}
		/// <summary>Clamps the scroll position to the content and offsets what the view holds.</summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			scrollPosition.x = Math.Max(0f, Math.Min(scrollPosition.x, viewRect.width - position.width));
			scrollPosition.y = Math.Max(0f, Math.Min(scrollPosition.y, viewRect.height - position.height));
			Place("scroll", string.Format("{0:0},{1:0}", scrollPosition.x, scrollPosition.y), position);
			offsets.Push(offset);
			offset = new Vector2(offset.x + position.x - scrollPosition.x, offset.y + position.y - scrollPosition.y);
			return scrollPosition;
		}
		public static void EndScrollView()
		{
			offset = offsets.Pop();
		}
		public static float VerticalScrollbar(Rect position, float value, float size, float topValue, float bottomValue)
		{
			value = Math.Max(Math.Min(topValue, bottomValue), Math.Min(value, Math.Max(topValue, bottomValue) - size));
			Place("scrollbar", value.ToString("0.##"), position);
			return value;
		}
	}
}
