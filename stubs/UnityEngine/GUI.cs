// Unity engine stand-in: the immediate-mode GUI. Nothing is drawn; each call is recorded in the frame's draw list
// (Host.DrawList) with its rect after groups, scroll views and GUI.matrix; GUI.Button answers the host's taps.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum TextClipping { Overflow, Clip }

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState();
		public GUIStyleState onNormal = new GUIStyleState(), onHover = new GUIStyleState(), onActive = new GUIStyleState(), onFocused = new GUIStyleState();
		public RectOffset border = new RectOffset(), margin = new RectOffset(), padding = new RectOffset(), overflow = new RectOffset();
		public Font font;
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public bool wordWrap, richText = true, stretchWidth, stretchHeight;
		public TextClipping clipping;
		public Vector2 contentOffset;
		public float fixedWidth, fixedHeight;
		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			name = other.name; font = other.font; fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment;
			wordWrap = other.wordWrap; richText = other.richText; clipping = other.clipping; contentOffset = other.contentOffset;
			fixedWidth = other.fixedWidth; fixedHeight = other.fixedHeight; stretchWidth = other.stretchWidth; stretchHeight = other.stretchHeight;
			normal = Copy(other.normal); hover = Copy(other.hover); active = Copy(other.active); focused = Copy(other.focused);
			onNormal = Copy(other.onNormal); onHover = Copy(other.onHover); onActive = Copy(other.onActive); onFocused = Copy(other.onFocused);
			border = other.border; margin = other.margin; padding = other.padding; overflow = other.overflow;
		}
		static GUIStyleState Copy(GUIStyleState s) { return new GUIStyleState { background = s.background, textColor = s.textColor }; }
		public static GUIStyle none { get { return new GUIStyle { name = "none" }; } }
		public static implicit operator GUIStyle(string name) { return new GUIStyle { name = name }; }
	}

	public class GUISkin : Object
	{
		public Font font;
		public GUIStyle box = new GUIStyle { name = "box" }, button = new GUIStyle { name = "button" }, label = new GUIStyle { name = "label" };
		public GUIStyle textField = new GUIStyle { name = "textfield" }, textArea = new GUIStyle { name = "textarea" }, toggle = new GUIStyle { name = "toggle" };
		public GUIStyle window = new GUIStyle { name = "window" }, scrollView = new GUIStyle { name = "scrollview" };
		public GUIStyle horizontalScrollbar = new GUIStyle { name = "horizontalscrollbar" }, verticalScrollbar = new GUIStyle { name = "verticalscrollbar" };
		public GUIStyle horizontalSlider = new GUIStyle { name = "horizontalslider" }, horizontalSliderThumb = new GUIStyle { name = "horizontalsliderthumb" };
		public GUIStyle verticalSlider = new GUIStyle { name = "verticalslider" }, verticalSliderThumb = new GUIStyle { name = "verticalsliderthumb" };
	}

	public class GUIContent
	{
		public string text = "";
		public Texture image;
		public string tooltip = "";
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
		public static GUIContent none { get { return new GUIContent(); } }
	}

	public static class GUI
	{
		static GUISkin defaultSkin = new GUISkin();
		public static GUISkin skin { get { return defaultSkin; } set { defaultSkin = value ?? new GUISkin(); } }
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static bool enabled = true;
		public static bool changed;
		public static int depth;
		public static Color color = Color.white, backgroundColor = Color.white, contentColor = Color.white;

		// Groups and scroll views: an offset and a clip rect, both in GUI (pre-matrix) coordinates.
		struct Frame { public Vector2 offset; public Rect clip; }
		static readonly Stack<Frame> groups = new Stack<Frame>();
		static Vector2 offset;
		static Rect clip = new Rect(-1e6f, -1e6f, 2e6f, 2e6f);
		static bool tapUsed;
		internal static List<DrawCall> drawList = new List<DrawCall>();
		static List<DrawCall> building = new List<DrawCall>();

		static readonly List<KeyValuePair<int, List<DrawCall>>> layers = new List<KeyValuePair<int, List<DrawCall>>>();
		internal static void BeginFrame() { layers.Clear(); tapUsed = false; }
		internal static void BeginBehaviour(int scriptDepth)
		{
			// each script's OnGUI starts clean (identity matrix, enabled, no open groups), with its own depth
			matrix = Matrix4x4.identity; enabled = true; color = backgroundColor = contentColor = Color.white; depth = scriptDepth;
			groups.Clear(); offset = Vector2.zero; clip = new Rect(-1e6f, -1e6f, 2e6f, 2e6f);
			building = new List<DrawCall>();
		}
		internal static void EndBehaviour(int scriptDepth) { layers.Add(new KeyValuePair<int, List<DrawCall>>(scriptDepth, building)); }
		// Scripts are called front to back (input first to the front); the draw list is kept back to front, equal depths in call order.
		internal static void EndFrame()
		{
			List<int> idx = new List<int>();
			for (int i = 0; i < layers.Count; i++) idx.Add(i);
			idx.Sort((a, b) => layers[a].Key != layers[b].Key ? layers[b].Key.CompareTo(layers[a].Key) : a.CompareTo(b));
			List<DrawCall> all = new List<DrawCall>();
			foreach (int i in idx) all.AddRange(layers[i].Value);
			drawList = all;
		}
		internal static void Reset()
		{
			BeginBehaviour(0); changed = false; skin = new GUISkin();
			drawList = new List<DrawCall>(); layers.Clear(); tapUsed = false;
		}

		// rect in the current GUI coordinates -> screen rect (top-left origin)
		static Rect ToScreen(Rect r)
		{
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x + offset.x, r.y + offset.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(r.x + offset.x + r.width, r.y + offset.y + r.height, 0));
			return Rect.MinMaxRect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Max(a.x, b.x), Math.Max(a.y, b.y));
		}
		static Rect Intersect(Rect a, Rect b)
		{
			float x0 = Math.Max(a.xMin, b.xMin), y0 = Math.Max(a.yMin, b.yMin), x1 = Math.Min(a.xMax, b.xMax), y1 = Math.Min(a.yMax, b.yMax);
			return Rect.MinMaxRect(x0, y0, Math.Max(x0, x1), Math.Max(y0, y1));
		}
		static DrawCall Record(string kind, Rect r, string text, Texture tex)
		{
			DrawCall d = new DrawCall();
			d.Kind = kind;
			d.Rect = ToScreen(r);
			d.Text = text;
			d.Texture = tex == null ? null : tex.name;
			building.Add(d);
			return d;
		}
		// true once per tap: in the frame the tap is released inside the rect (within the groups' clip), GUI.enabled.
		static bool Hit(Rect r)
		{
			Vector2 p;
			if (!enabled || tapUsed || !Input.ReleasedAt(out p)) return false;
			Rect visible = ScreenOfAbsolute(Intersect(new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height), clip));
			if (!visible.Contains(p)) return false;
			tapUsed = true;
			return true;
		}
		static Rect ScreenOfAbsolute(Rect r)
		{
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint3x4(new Vector3(r.xMax, r.yMax, 0));
			return Rect.MinMaxRect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Max(a.x, b.x), Math.Max(a.y, b.y));
		}
		static string Text(GUIContent c) { return c == null ? null : c.text; }
		static Texture Image(GUIContent c) { return c == null ? null : c.image; }

		public static void Label(Rect r, string text) { Record("Label", r, text, null); }
		public static void Label(Rect r, string text, GUIStyle style) { Record("Label", r, text, null); }
		public static void Label(Rect r, Texture image) { Record("Label", r, null, image); }
		public static void Label(Rect r, Texture image, GUIStyle style) { Record("Label", r, null, image); }
		public static void Label(Rect r, GUIContent content) { Record("Label", r, Text(content), Image(content)); }
		public static void Label(Rect r, GUIContent content, GUIStyle style) { Record("Label", r, Text(content), Image(content)); }

		public static void Box(Rect r, string text) { Record("Box", r, text, null); }
		public static void Box(Rect r, string text, GUIStyle style) { Record("Box", r, text, null); }
		public static void Box(Rect r, Texture image) { Record("Box", r, null, image); }
		public static void Box(Rect r, Texture image, GUIStyle style) { Record("Box", r, null, image); }
		public static void Box(Rect r, GUIContent content, GUIStyle style) { Record("Box", r, Text(content), Image(content)); }

		public static void DrawTexture(Rect r, Texture image) { Record("Texture", r, null, image); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode) { Record("Texture", r, null, image); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend) { Record("Texture", r, null, image); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend, float imageAspect) { Record("Texture", r, null, image); }
		public static void DrawTextureWithTexCoords(Rect r, Texture image, Rect texCoords) { Record("Texture", r, null, image); }

		public static bool Button(Rect r, string text) { Record("Button", r, text, null); return Hit(r); }
		public static bool Button(Rect r, string text, GUIStyle style) { Record("Button", r, text, null); return Hit(r); }
		public static bool Button(Rect r, Texture image) { Record("Button", r, null, image); return Hit(r); }
		public static bool Button(Rect r, Texture image, GUIStyle style) { Record("Button", r, null, image); return Hit(r); }
		public static bool Button(Rect r, GUIContent content) { Record("Button", r, Text(content), Image(content)); return Hit(r); }
		public static bool Button(Rect r, GUIContent content, GUIStyle style) { Record("Button", r, Text(content), Image(content)); return Hit(r); }
		public static bool RepeatButton(Rect r, string text) { Record("Button", r, text, null); return Hit(r); }
		public static bool RepeatButton(Rect r, Texture image, GUIStyle style) { Record("Button", r, null, image); return Hit(r); }

		public static bool Toggle(Rect r, bool value, string text) { Record("Toggle", r, text, null); if (Hit(r)) { changed = true; return !value; } return value; }
		public static bool Toggle(Rect r, bool value, string text, GUIStyle style) { return Toggle(r, value, text); }
		public static bool Toggle(Rect r, bool value, Texture image, GUIStyle style) { Record("Toggle", r, null, image); if (Hit(r)) { changed = true; return !value; } return value; }
		public static string TextField(Rect r, string text) { Record("TextField", r, text, null); return text; }
		public static string TextField(Rect r, string text, GUIStyle style) { Record("TextField", r, text, null); return text; }
		public static float HorizontalSlider(Rect r, float value, float left, float right) { Record("Slider", r, value.ToString(), null); return value; }

		public static void BeginGroup(Rect r) { Push(r, Vector2.zero, "Group", null, null); }
		public static void BeginGroup(Rect r, string text) { Push(r, Vector2.zero, "Group", text, null); }
		public static void BeginGroup(Rect r, GUIStyle style) { Push(r, Vector2.zero, "Group", null, null); }
		public static void BeginGroup(Rect r, string text, GUIStyle style) { Push(r, Vector2.zero, "Group", text, null); }
		public static void BeginGroup(Rect r, Texture image) { Push(r, Vector2.zero, "Group", null, image); }
		public static void BeginGroup(Rect r, Texture image, GUIStyle style) { Push(r, Vector2.zero, "Group", null, image); }
		public static void BeginGroup(Rect r, GUIContent content, GUIStyle style) { Push(r, Vector2.zero, "Group", Text(content), Image(content)); }
		public static void EndGroup() { Pop(); }

		// The scripts scroll their lists themselves (touch deltas), so the scroll position is returned as given.
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { Push(position, scrollPosition - viewRect.position, null, null, null); return scrollPosition; }
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical) { return BeginScrollView(position, scrollPosition, viewRect); }
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar) { return BeginScrollView(position, scrollPosition, viewRect); }
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar) { return BeginScrollView(position, scrollPosition, viewRect); }
		public static void EndScrollView() { Pop(); }
		public static void EndScrollView(bool handleScrollWheel) { Pop(); }

		public delegate void WindowFunction(int id);
		public static Rect Window(int id, Rect r, WindowFunction func, string text) { return Window(id, r, func, text, null); }
		public static Rect Window(int id, Rect r, WindowFunction func, string text, GUIStyle style)
		{
			Push(r, Vector2.zero, "Window", text, null);
			try { func(id); }
			finally { Pop(); }
			return r;
		}
		public static void DragWindow() { }
		public static void FocusWindow(int id) { }
		public static void BringWindowToFront(int id) { }

		static void Push(Rect r, Vector2 scroll, string kind, string text, Texture image)
		{
			if (kind != null && (!string.IsNullOrEmpty(text) || image != null)) Record(kind, r, text, image);
			groups.Push(new Frame { offset = offset, clip = clip });
			Rect abs = new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height);
			clip = Intersect(clip, abs);
			offset = new Vector2(abs.x - scroll.x, abs.y - scroll.y);
		}
		static void Pop()
		{
			if (groups.Count == 0) return;	// an End without its Begin is ignored
			Frame f = groups.Pop();
			offset = f.offset;
			clip = f.clip;
		}
	}
}
