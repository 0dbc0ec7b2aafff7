// Unity engine stand-in: the host's side (not Unity API). The example host and the tests register scenes, run frames
// and feed input through it, and read the last frame's GUI draw list.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	// One GUI call of a frame; Rect in screen coordinates (top-left origin) after groups, scroll views and GUI.matrix.
	public class DrawCall
	{
		public string Kind;		// "Label", "Button", "Texture", "Box", "Group", "Window", "Toggle", ...
		public Rect Rect;
		public string Text;
		public string Texture;	// the texture's name (Resources path for loaded ones), or null
		public override string ToString() { return Kind + " " + Rect + (Text != null ? " \"" + Text + "\"" : "") + (Texture != null ? " [" + Texture + "]" : ""); }
	}

	public static class Host
	{
		// File the PlayerPrefs are kept in: env var PLAYERPREFS_PATH, else playerprefs.prefs in the current directory.
		public static string PlayerPrefsPath = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? Path.Combine(Directory.GetCurrentDirectory(), "playerprefs.prefs");

		// Debug.Log output (the latest lines); also written to standard error while DebugToStderr is set.
		public static readonly List<string> Log = new List<string>();
		// Application.internetReachability: false (no internet) unless a test sets it; Reset clears it.
		public static bool Online;
		public static bool DebugToStderr = Environment.GetEnvironmentVariable("UNITY_STUB_QUIET") == null;

		// Exceptions thrown by the scripts (logged, and the frame went on, as in Unity).
		public static readonly List<Exception> Exceptions = new List<Exception>();


		public static void RegisterScene(string name, Action build) { Engine.scenes[name] = build; }

		// What Application.LoadLevel does (at once): destroys the objects not marked DontDestroyOnLoad, runs the scene's
		// build (Awake/OnEnable of its components run after build returns), sets Application.loadedLevelName.
		public static void LoadScene(string name) { Engine.LoadScene(name); }


		public static void Frame() { Engine.Frame(); }
		public static void RunFrames(int n) { for (int i = 0; i < n; i++) Engine.Frame(); }

		// Runs frames until that much game time passed; at most four times the frames it takes at timeScale 1 (+30),
		// so a paused game (timeScale 0) does not hang it.
		public static void Wait(float seconds)
		{
			float end = Time.time + seconds;
			int cap = (int)(seconds / Time.Step * 4f) + 30;
			for (int i = 0; i < cap && Time.time < end - 1e-4f; i++) Engine.Frame();
		}

		// Queues a tap at layout coordinates (top-left origin, 960x640): touch Began (mouse down) in the next frame,
		// Ended (mouse up; GUI.Button fires) in the frame after. Queued input is played one step per frame, in order.
		public static void Tap(float x, float y)
		{
			Vector2 p = new Vector2(x, y);
			Input.Enqueue(new Input.Step { touch = true, phase = TouchPhase.Began, layout = p });
			Input.Enqueue(new Input.Step { touch = true, phase = TouchPhase.Ended, layout = p });
		}

		// Queues a swipe: Began at 1, four Moved steps towards 2, Ended at 2 (one frame each).
		public static void Swipe(float x1, float y1, float x2, float y2)
		{
			const int moves = 4;
			Input.Enqueue(new Input.Step { touch = true, phase = TouchPhase.Began, layout = new Vector2(x1, y1) });
			for (int i = 1; i <= moves; i++)
			{
				float t = (float)i / moves;
				Input.Enqueue(new Input.Step { touch = true, phase = TouchPhase.Moved, layout = new Vector2(x1 + (x2 - x1) * t, y1 + (y2 - y1) * t) });
			}
			Input.Enqueue(new Input.Step { touch = true, phase = TouchPhase.Ended, layout = new Vector2(x2, y2) });
		}

		// Queues a key press: GetKeyDown(key) is true for one frame. KeyCode.Escape is the phone's back key.
		public static void Key(KeyCode key) { Input.Enqueue(new Input.Step { key = key }); }

		// Number of queued input steps not yet played (one is played per frame).
		public static int PendingInput { get { return Input.Pending; } }

		// Every object of the scene (and those kept across loads), inactive ones too.
		public static List<GameObject> Objects { get { return Engine.AllObjects(); } }

		// The last frame's GUI calls, in call order.
		public static List<DrawCall> DrawList { get { return GUI.drawList; } }

		// Seeds UnityEngine.Random.
		public static void Seed(int seed) { Random.InitState(seed); }

		// Destroys every object and clears the level, Time, input and GUI state (scene registrations and PlayerPrefs stay).
		public static void Reset()
		{
			PlayerPrefs.Flush();
			Engine.Reset();
			Time.Reset();
			Input.Reset();
			GUI.Reset();
			Log.Clear();
			Exceptions.Clear();
			Online = false;
			Random.InitState(0);
		}
	}
}
