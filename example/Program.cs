// The example host: plays Unity's part for the game. It starts the MainMenu scene (or the scene named as its argument,
// such as IPAVerificationDemo), reads typed commands, one a line, from standard input, runs frames and prints what the
// screen shows.
//   tap X Y | swipe X1 Y1 X2 Y2 | back | press NAME [OBJECT] | wait SECONDS | show | quit
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args)
	{
		Host.DebugToStderr = Array.IndexOf(args, "-v") >= 0;
		Scenes.Register();
		string scene = Array.Find(args, a => !a.StartsWith("-"));
		Host.LoadScene(scene ?? "MainMenu");
		Host.RunFrames(2);
		Print();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#"))
				continue;
			Console.WriteLine("> " + line.Trim());
			if (w[0] == "quit")
				break;
			if (!Run(w))
				Console.WriteLine("commands: tap X Y | swipe X1 Y1 X2 Y2 | back | press NAME [OBJECT] | wait SECONDS | show | quit");
			Print();
		}
		PlayerPrefs.Save();
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	// Runs one command; false when it is not understood.
	public static bool Run(string[] w)
	{
		try
		{
			switch (w[0])
			{
				case "tap": Host.Tap(F(w[1]), F(w[2])); break;
				case "swipe": Host.Swipe(F(w[1]), F(w[2]), F(w[3]), F(w[4])); break;
				case "back": Host.Key(KeyCode.Escape); break;
				case "press":
					if (!Press(w[1], w.Length > 2 ? w[2] : null))
						Console.WriteLine("no button " + w[1] + " in this scene");
					break;
				case "wait": Host.Wait(F(w[1])); return true;
				case "show": return true;
				default: return false;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			return false;
		}
		Settle();
		return true;
	}

	// Frames until the queued input is played, then two more for the screens to answer it.
	public static void Settle()
	{
		while (Host.PendingInput > 0)
			Host.Frame();
		Host.RunFrames(2);
	}

	// A uGUI button: the public method NAME of the scene's component that holds it (on the object named OBJECT, if given),
	// called the way Unity calls a button's persistent listener.
	public static bool Press(string name, string objectName)
	{
		foreach (GameObject g in Host.Objects)
		{
			if (objectName != null && g.name != objectName)
				continue;
			foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>())
			{
				MethodInfo m = b.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
				if (m != null)
				{
					try { m.Invoke(b, null); }
					catch (TargetInvocationException e) { Host.Exceptions.Add(e.InnerException); }	// logged, as Unity logs a listener's exception
					return true;
				}
			}
		}
		return false;
	}

	static string R(Rect r) { return string.Format(CultureInfo.InvariantCulture, "({0:0},{1:0} {2:0}x{3:0})", r.x, r.y, r.width, r.height); }

	// What the screen shows: the state, the GUI calls of the last frame, the uGUI and 3D texts of active objects.
	public static void Print()
	{
		string ingame = InGamecontroller.SharedInstance != null ? " / " + InGamecontroller.SharedInstance.currentState : "";
		Console.WriteLine("[" + Application.loadedLevelName + "] " + GameStates.currentState + ingame + "   coins " + PlayerPrefs.GetInt("TotalCoinsEarned"));
		foreach (DrawCall d in Host.DrawList)
		{
			string what = d.Text != null && d.Text != "" ? "\"" + d.Text.Replace("\n", " ") + "\"" : "";
			if (d.Texture != null)
				what += (what == "" ? "" : " ") + "[" + d.Texture + "]";
			Console.WriteLine("  " + d.Kind.ToLower() + " " + R(d.Rect) + " " + what);
		}
		foreach (GameObject g in Host.Objects)
		{
			if (!g.activeInHierarchy)
				continue;
			Text t = g.GetComponent<Text>();
			if (t != null)
				Console.WriteLine("  ui " + g.name + ": \"" + t.text + "\"");
			TextMesh m = g.GetComponent<TextMesh>();
			if (m != null && !string.IsNullOrEmpty(m.text))
				Console.WriteLine("  text " + g.transform.parent.name + "/" + g.name + ": \"" + m.text.Replace("\n", " ") + "\"");
		}
		foreach (Exception e in Host.Exceptions)
			Console.WriteLine("  error: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace.Split('\n')[0].Trim());
		Host.Exceptions.Clear();
	}
}
