// Unity engine stand-in: Time, Application, Screen, PlayerPrefs, Resources, Debug, assets and plain components (no rendering, no audio, no physics).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	// Time moves by a fixed step each frame (Host.Frame), scaled by timeScale.
	public static class Time
	{
		public const float Step = 1f / 30f;
		static float scale = 1f;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get { return Step; } }
		public static int frameCount { get; private set; }
		public static float timeScale { get { return scale; } set { scale = value < 0f ? 0f : value; } }
		internal static void Advance()
		{
			frameCount++;
			deltaTime = Step * scale;
			time += deltaTime;
		}
		internal static void Reset() { time = deltaTime = 0f; frameCount = 0; scale = 1f; }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		internal static string loadedLevelNameValue = "";
		public static string loadedLevelName { get { return loadedLevelNameValue; } }
		// LoadLevel is applied at the start of the next frame (Host.Frame).
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static bool isLoadingLevel { get { return Engine.pendingLevel != null; } }
		// no internet here, unless a test's own call sets Host.Online
		public static NetworkReachability internetReachability { get { return Host.Online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; } }
		public static bool isEditor { get { return false; } }	// plays as the phone build
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
		public static void Quit() { Debug.Log("Application.Quit"); }
	}

	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
	}

	// A real key-value store kept in a file (Host.PlayerPrefsPath). Changes are written at the end of each frame,
	// on Save/DeleteAll, when the path changes and when the process exits.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;
		static bool dirty;

		static PlayerPrefs() { AppDomain.CurrentDomain.ProcessExit += (s, e) => Flush(); }

		static Dictionary<string, string> Store()
		{
			string path = Host.PlayerPrefsPath;
			if (values != null && loadedFrom == path) return values;
			Flush();
			values = new Dictionary<string, string>();
			loadedFrom = path;
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
				}
			return values;
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				}
				else b.Append(s[i]);
			}
			return b.ToString();
		}
		static void Set(string key, string typedValue) { Store()[key] = typedValue; dirty = true; }
		static string Get(string key, char type)
		{
			string v;
			return Store().TryGetValue(key, out v) && v.Length > 0 && v[0] == type ? v.Substring(2) : null;
		}

		public static void SetInt(string key, int value) { Set(key, "i:" + value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, "f:" + value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, "s:" + value); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { string v = Get(key, 'i'); return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture); }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { string v = Get(key, 'f'); return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v = Get(key, 's'); return v == null ? defaultValue : v; }
		public static bool HasKey(string key) { return Store().ContainsKey(key); }
		public static void DeleteKey(string key) { if (Store().Remove(key)) dirty = true; }
		public static void DeleteAll() { Store().Clear(); Save(); }
		public static void Save() { Store(); dirty = true; Flush(); }
		internal static void Flush()
		{
			if (!dirty || values == null) return;
			dirty = false;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> p in values) lines.Add(Escape(p.Key) + "\t" + Escape(p.Value));
			string dir = Path.GetDirectoryName(Path.GetFullPath(loadedFrom));
			if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
			File.WriteAllLines(loadedFrom, lines);
		}
	}

	// Resources.Load: every asset is missing here, so it answers a blank placeholder texture named by the path.
	public static class Resources
	{
		public static Object Load(string path) { return new Texture2D(Texture.PlaceholderSize, Texture.PlaceholderSize) { name = path }; }
		public static Object Load(string path, Type type) { return type.IsAssignableFrom(typeof(Texture2D)) ? Load(path) : null; }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
	}

	// Debug output goes to standard error (never standard output) and to Host.Log.
	public static class Debug
	{
		static void Write(string kind, object message)
		{
			string s = kind + (message == null ? "Null" : message.ToString());
			Host.Log.Add(s);
			if (Host.Log.Count > 2000) Host.Log.RemoveRange(0, 1000);
			if (Host.DebugToStderr) Console.Error.WriteLine(s);
		}
		public static void Log(object message) { Write("", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void LogException(Exception e) { Write("Exception: ", e); }
	}

	public class Texture : Object
	{
		internal const int PlaceholderSize = 256;
		public int width { get; set; }
		public int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; name = ""; }
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Material(Shader shader) { }
	}

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class AudioClip : Object { }

	public class WWW : YieldInstruction
	{
		public WWW(string url) { }
		public string error { get { return "no internet connection"; } }	// this machine has no internet
	}

	// Plain components holding their values.
	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop, mute, playOnAwake;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
	}

	// No animation clips here: Play starts nothing, so isPlaying stays false.
	public class Animation : Behaviour
	{
		public bool isPlaying { get { return false; } }
		public bool Play() { return false; }
		public void Stop() { }
	}

	public class Collider : Component { public bool enabled = true; }
	public class CharacterController : Collider { }

	public class Camera : Behaviour
	{
		// The scene's camera named "Main Camera", or null.
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.AllObjects())
					if (g.activeInHierarchy && g.name == "Main Camera")
					{
						Camera c = g.GetComponent<Camera>();
						if (c != null && c.enabled) return c;
					}
				return null;
			}
		}
	}

	// The attribute the scripts carry for the editor.
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute { public readonly string header; public HeaderAttribute(string header) { this.header = header; } }
}
