// Unity engine stand-in: Input fed by the host (Host.Tap / Swipe / Key), one queued step per frame; touches also drive the mouse, as on a phone.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }	// screen coordinates, bottom-left origin
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum KeyCode { None = 0, Escape = 27 }	// Escape is the phone's back key

	public static class Input
	{
		// One frame's worth of input, queued by the host.
		internal class Step
		{
			public bool touch;			// a finger is reported this frame
			public TouchPhase phase;
			public Vector2 layout;		// layout coordinates (top-left origin)
			public KeyCode key;
		}
		static readonly Queue<Step> queue = new Queue<Step>();
		static Step current;
		static Vector2 lastTouchScreen;
		static Vector3 mouse;

		public static bool multiTouchEnabled = true;

		internal static void Enqueue(Step s) { queue.Enqueue(s); }
		internal static int Pending { get { return queue.Count; } }
		internal static void NextFrame() { current = queue.Count > 0 ? queue.Dequeue() : null; Touches(); }
		internal static void Reset() { queue.Clear(); current = null; mouse = Vector3.zero; lastTouchScreen = Vector2.zero; touchesNow = new Touch[0]; }

		static Vector2 ToScreen(Vector2 layout) { return new Vector2(layout.x, Screen.height - layout.y); }

		// The current frame's tap release point in layout coordinates (what GUI.Button answers), if any.
		internal static bool ReleasedAt(out Vector2 layout)
		{
			layout = current != null ? current.layout : Vector2.zero;
			return current != null && current.touch && current.phase == TouchPhase.Ended;
		}

		static Touch[] touchesNow = new Touch[0];
		static void Touches()
		{
			if (current == null || !current.touch) { touchesNow = new Touch[0]; return; }
			Vector2 p = ToScreen(current.layout);
			Touch t = new Touch();
			t.position = p;
			t.deltaPosition = current.phase == TouchPhase.Began ? Vector2.zero : p - lastTouchScreen;
			t.deltaTime = Time.unscaledDeltaTime;
			t.phase = current.phase;
			lastTouchScreen = p;
			mouse = new Vector3(p.x, p.y, 0f);
			touchesNow = new Touch[] { t };
		}

		public static Touch[] touches { get { return (Touch[])touchesNow.Clone(); } }
		public static int touchCount { get { return touchesNow.Length; } }
		public static Vector3 mousePosition { get { return mouse; } }	// screen coordinates, bottom-left origin

		public static bool GetMouseButtonDown(int button) { return button == 0 && current != null && current.touch && current.phase == TouchPhase.Began; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && current != null && current.touch && (current.phase == TouchPhase.Ended || current.phase == TouchPhase.Canceled); }
		public static bool GetMouseButton(int button) { return button == 0 && current != null && current.touch && (current.phase == TouchPhase.Began || current.phase == TouchPhase.Moved || current.phase == TouchPhase.Stationary); }

		public static bool GetKeyDown(KeyCode key) { return current != null && current.key == key && key != KeyCode.None; }
	}
}
