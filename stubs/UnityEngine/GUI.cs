// Stand-in for Unity 4's immediate-mode GUI: each control drawn is recorded for the frame with its
// screen rect, text and style name, and a pending click makes the matching button return true.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GUIContent
	{
		public string text;
		public GUIContent(string text) { this.text = text; }
		public static GUIContent none { get { return new GUIContent(""); } }
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class Font : Object { }

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset padding = new RectOffset(), margin = new RectOffset();
		public Vector2 contentOffset;
		public int fontSize;
		public Font font;
		public float fixedHeight;

		public static GUIStyle none { get { return new GUIStyle { name = "none" }; } }

		/// <summary>Estimates the height of the wrapped text: characters half the font size wide,
		/// lines 1.2 font sizes high (a stand-in for font metrics).</summary>
		public float CalcHeight(GUIContent content, float width)
		{
			float size = fontSize > 0 ? fontSize : 13;
			float room = System.Math.Max(width - padding.horizontal, size);
			int lines = 0;
			foreach (string line in (content.text ?? "").Split('\n'))
				lines += System.Math.Max(1, (int)System.Math.Ceiling(line.Length * size * 0.5f / room));
			return lines * size * 1.2f + padding.vertical;
		}
	}

	public class GUISkin : Object
	{
		public Font font;
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
		public GUIStyle GetStyle(string styleName)
		{
			// Any name gives a style here, made blank on first use. Unity's skin returns only the
			// styles it holds and warns for other names.
			string key = styleName.ToLowerInvariant();
			if (!styles.ContainsKey(key)) styles[key] = new GUIStyle { name = key };
			return styles[key];
		}
	}

	public class GUILayoutOption { }

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		static readonly GUISkin defaultSkin = new GUISkin();
		static GUISkin mSkin;
		static readonly Stack<Vector2> offsets = new Stack<Vector2>();
		/// <summary>The controls of the last OnGUI pass, one line each.</summary>
		public static readonly List<string> Drawn = new List<string>();
		/// <summary>A button's text (line breaks as \n) or style name: the first such button drawn returns true once.</summary>
		public static string PendingClick;

		/// <summary>
		/// Never read in this stub; in Unity it orders the GUI of different scripts.
		/// </summary>
		public static int depth;
		public static GUISkin skin { get { return mSkin ?? defaultSkin; } set { mSkin = value; } }

		internal static void BeginFrame()
		{
			Drawn.Clear();
			offsets.Clear();
			offsets.Push(Vector2.zero);
			mSkin = null;
		}

		static string Place(Rect r)
		{
			Vector2 o = offsets.Peek();
			return new Rect(r.x + o.x, r.y + o.y, r.width, r.height).ToString();
		}

		/// <summary>A control's text on one line, as shown and as a click names it.</summary>
		static string OneLine(string text) { return (text ?? "").Replace("\n", "\\n"); }

		internal static void Record(string kind, string rect, string text, GUIStyle style)
		{
			text = OneLine(text);
			if (text.Length > 60) text = text.Substring(0, 60);
			Texture2D shown = style == null ? null : style.normal.background;
			Drawn.Add(kind + " " + rect + " \"" + text + "\" " + (style == null ? "" : style.name) + (shown && shown.name != "" ? " [" + shown.name + "]" : ""));
		}

		internal static bool Clicked(string text, GUIStyle style)
		{
			if (PendingClick == null || (PendingClick != OneLine(text) && (style == null || PendingClick != style.name))) return false;
			PendingClick = null;
			return true;
		}

		static string Text(GUIContent c) { return c == null ? "" : c.text; }

		public static void Label(Rect r, string text) { Label(r, text, skin.GetStyle("label")); }
		public static void Label(Rect r, string text, GUIStyle style) { Record("Label", Place(r), text, style); }
		public static void Label(Rect r, GUIContent c, GUIStyle style) { Label(r, Text(c), style); }
		/// <summary>
		/// The image is neither drawn nor recorded here, whereas Unity draws it.
		/// </summary>
		public static void Label(Rect r, Texture image, GUIStyle style) { Label(r, "", style); }

		public static bool Button(Rect r, string text) { return Button(r, text, skin.GetStyle("button")); }
		public static bool Button(Rect r, string text, GUIStyle style)
		{
			Record("Button", Place(r), text, style);
			return Clicked(text, style);
		}
		public static bool Button(Rect r, GUIContent c, GUIStyle style) { return Button(r, Text(c), style); }
		public static bool Button(Rect r, Texture image, GUIStyle style) { return Button(r, "", style); }

		public static Rect Window(int id, Rect r, WindowFunction func, string text) { return Window(id, r, func, text, skin.GetStyle("window")); }
		public static Rect Window(int id, Rect r, WindowFunction func, GUIContent c, GUIStyle style) { return Window(id, r, func, Text(c), style); }
		public static Rect Window(int id, Rect r, WindowFunction func, string text, GUIStyle style)
		{
			Record("Window", Place(r), text, style);
			Vector2 o = offsets.Peek();
			offsets.Push(new Vector2(o.x + r.x, o.y + r.y));
			// The window's contents run at once, inside this call. Unity draws windows after the
			// other controls and calls the window function then.
			try { func(id); }
			finally { offsets.Pop(); }
			return r;
		}

		/// <summary>Clamps the scroll position to the content, as Unity does, and offsets what follows.</summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view, bool alwaysH, bool alwaysV)
		{
			scroll.x = Mathf.Clamp(scroll.x, 0, Mathf.Max(0, view.width - position.width));
			scroll.y = Mathf.Clamp(scroll.y, 0, Mathf.Max(0, view.height - position.height));
			Drawn.Add("ScrollView " + Place(position) + " scroll " + (int)scroll.y + " of " + (int)view.height);
			Vector2 o = offsets.Peek();
			offsets.Push(new Vector2(o.x + position.x - scroll.x, o.y + position.y - scroll.y));
			return scroll;
		}
		public static void EndScrollView() { if (offsets.Count > 1) offsets.Pop(); }
	}

	/// <summary>Layout controls are recorded without rects: no layout pass is made.</summary>
	public static class GUILayout
	{
		static GUILayoutOption Option() { return new GUILayoutOption(); }
		public static GUILayoutOption Width(float w) { return Option(); }
		public static GUILayoutOption Height(float h) { return Option(); }
		public static GUILayoutOption MinWidth(float w) { return Option(); }
		public static GUILayoutOption ExpandWidth(bool e) { return Option(); }
		public static GUILayoutOption ExpandHeight(bool e) { return Option(); }

		public static void Label(string text, params GUILayoutOption[] options) { Label(text, GUI.skin.GetStyle("label"), options); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { GUI.Record("Label", "-", text, style); }
		public static void Label(GUIContent c, GUIStyle style, params GUILayoutOption[] options) { Label(c.text, style, options); }
		public static void Label(Texture image, GUIStyle style, params GUILayoutOption[] options) { Label("", style, options); }
		public static void Box(string text, params GUILayoutOption[] options) { GUI.Record("Box", "-", text, GUI.skin.GetStyle("box")); }

		public static bool Button(string text, params GUILayoutOption[] options) { return Button(text, GUI.skin.GetStyle("button"), options); }
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options)
		{
			GUI.Record("Button", "-", text, style);
			return GUI.Clicked(text, style);
		}
		/// <summary>
		/// True once per pending click here, whereas in Unity it is true on every frame the button
		/// is held.
		/// </summary>
		public static bool RepeatButton(string text, params GUILayoutOption[] options)
		{
			GUIStyle style = GUI.skin.GetStyle("button");
			GUI.Record("RepeatButton", "-", text, style);
			return GUI.Clicked(text, style);
		}

		public static void Space(float pixels) { }
		public static void FlexibleSpace() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginArea(Rect r) { }
		public static void EndArea() { }
		/// <summary>
		/// Returns the scroll unchanged, with no clamping or offset. Unity's layout scroll view
		/// clamps it to the content.
		/// </summary>
		public static Vector2 BeginScrollView(Vector2 scroll, GUIStyle style) { return scroll; }
		public static Vector2 BeginScrollView(Vector2 scroll, bool h, bool v, GUIStyle hs, GUIStyle vs, params GUILayoutOption[] options) { return scroll; }
		public static void EndScrollView() { }
	}
}
