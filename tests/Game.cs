using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine stand-in's static state (Host, singletons): run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Test helper: the game as the example host starts it (its scenes, on the engine stand-in), driven as a player would.
public static class Game
{
	static Game()
	{
		Host.PlayerPrefsPath = Path.Combine(Path.GetTempPath(), "cricket-tests-" + Environment.ProcessId + ".prefs");
		Host.DebugToStderr = false;
		Scenes.Register();
	}

	// A first run: no saved progress, MainMenu loaded, frames run until the loading screen is drawn.
	public static void NewRun()
	{
		Host.Reset();
		PlayerPrefs.DeleteAll();
		Restart();
	}

	// The game started again, its saved progress kept.
	public static void Restart()
	{
		Host.Reset();
		Host.LoadScene("MainMenu");
		Host.RunFrames(2);
	}

	// From a first run's loading screen to the main menu: sound prompt, legal agreement, the first daily bonus (1500 + 100 coins).
	public static void ToMainMenu()
	{
		NewRun();
		Host.Wait(5.5f);
		Tap(595, 85);
		Tap(273, 440);
		TapButton("BTN_CLAIM_NORMAL");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
	}

	public static void Tap(float x, float y)
	{
		Host.Tap(x, y);
		Settle();
	}

	public static void Back()
	{
		Host.Key(KeyCode.Escape);
		Settle();
	}

	// A uGUI button of the scene, as the example's `press NAME [OBJECT]`.
	public static void Press(string name, string objectName = null)
	{
		Assert.True(Program.Press(name, objectName), "no button " + name);
		Settle();
	}

	static void Settle()
	{
		Program.Settle();
	}

	// Taps the centre of the button drawn with that texture (or text) in the last frame.
	public static void TapButton(string textureOrText)
	{
		DrawCall b = Host.DrawList.First(d => d.Kind == "Button" && (d.Texture == textureOrText || d.Text == textureOrText));
		Tap(b.Rect.center.x, b.Rect.center.y);
	}

	public static bool Shows(string textOrTexture)
	{
		return Host.DrawList.Any(d => d.Text == textOrTexture || d.Texture == textOrTexture);
	}

	public static bool ShowsText(string part)
	{
		return Host.DrawList.Any(d => d.Text != null && d.Text.Contains(part));
	}

	public static void NoErrors()
	{
		Assert.Empty(Host.Exceptions);
	}

	// A swipe, as the example's `swipe X1 Y1 X2 Y2`.
	public static void Swipe(float x1, float y1, float x2, float y2)
	{
		Host.Swipe(x1, y1, x2, y2);
		Settle();
	}
}
