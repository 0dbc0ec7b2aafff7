// Unity engine stand-in: the immediate-mode GUI. Nothing is drawn; each call is recorded in the frame's draw list
// (Host.DrawList) with its rect after groups, scroll views and GUI.matrix; GUI.Button answers the host's taps.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class GUIStyleState
	{
		public Color textColor = new Color(0, 0, 0, 1);
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		public TextAnchor alignment;
		public bool wordWrap;
		public float fixedWidth;
		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			normal = new GUIStyleState { textColor = other.normal.textColor };
			fontSize = other.fontSize; alignment = other.alignment; wordWrap = other.wordWrap; fixedWidth = other.fixedWidth;
		}
		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle(), verticalScrollbar = new GUIStyle();
	}

	public class GUIContent
	{
		public string text = "";
		public Texture image;
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
	}

	public static class GUI
	{
		static GUISkin defaultSkin = new GUISkin();
		public static GUISkin skin { get { return defaultSkin; } set { defaultSkin = value ?? new GUISkin(); } }
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static bool enabled = true;
		public static int depth;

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
			matrix = Matrix4x4.identity; enabled = true; depth = scriptDepth;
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
			BeginBehaviour(0); skin = new GUISkin();
			drawList = new List<DrawCall>(); layers.Clear(); tapUsed = false;
		}

		// rect in the current GUI coordinates -> screen rect (top-left origin)
		static Rect ToScreen(Rect r) { return ScreenOfAbsolute(new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height)); }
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

		public static void Label(Rect r, string text) { Record("Label", r, text, null); }
		public static void Label(Rect r, string text, GUIStyle style) { Record("Label", r, text, null); }

		public static void DrawTexture(Rect r, Texture image) { Record("Texture", r, null, image); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend) { Record("Texture", r, null, image); }

		public static bool Button(Rect r, string text) { Record("Button", r, text, null); return Hit(r); }
		public static bool Button(Rect r, string text, GUIStyle style) { Record("Button", r, text, null); return Hit(r); }
		public static bool Button(Rect r, GUIContent content, GUIStyle style) { Record("Button", r, content.text, content.image); return Hit(r); }

		public static bool Toggle(Rect r, bool value, Texture image, GUIStyle style) { Record("Toggle", r, null, image); return Hit(r) ? !value : value; }

		public static void BeginGroup(Rect r) { Push(r, Vector2.zero, "Group", null); }
		public static void BeginGroup(Rect r, string text) { Push(r, Vector2.zero, "Group", text); }
		public static void EndGroup() { Pop(); }

		// The scripts scroll their lists themselves (touch deltas), so the scroll position is returned as given.
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			Push(position, scrollPosition - viewRect.position, null, null);
			return scrollPosition;
		}
		public static void EndScrollView() { Pop(); }

		public delegate void WindowFunction(int id);
		public static Rect Window(int id, Rect r, WindowFunction func, string text, GUIStyle style)
		{
			Push(r, Vector2.zero, "Window", text);
			try { func(id); }
			finally { Pop(); }
			return r;
		}

		// a group or window with a title is recorded too
		static void Push(Rect r, Vector2 scroll, string kind, string text)
		{
			if (kind != null && !string.IsNullOrEmpty(text)) Record(kind, r, text, null);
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
