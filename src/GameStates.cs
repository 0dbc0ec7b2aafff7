using System;
using System.Collections.Generic;
using UnityEngine;

// The menu's state machine: each GAME_STATE has its screen (a method drawing with gui.*), and the current one is drawn each OnGUI frame.
public static class GameStates
{
	public static GAME_STATE currentState = GAME_STATE.NONE;
	public static GAME_STATE previousState = GAME_STATE.NONE;

	static Dictionary<GAME_STATE, Action> screens = new Dictionary<GAME_STATE, Action>();

	public static void RegisterStates(GAME_STATE state, Action screen)
	{
		screens[state] = screen;
	}

	public static void SetCurrent_State_TO(GAME_STATE state)
	{
		previousState = currentState;
		currentState = state;
	}

	// called by GUIManager.OnGUI each frame
	public static void Draw()
	{
		Action screen;
		if (screens.TryGetValue(currentState, out screen) && screen != null)
		{
			screen();
		}
	}
}
