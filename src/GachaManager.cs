using System;
using UnityEngine;

// The spin-to-win mini game's state that the menus read and set: the balls to play (PlayerPrefs "totalBalls"),
// the rewarded video asked for from the mini game, and the end of its wait timer.
public class GachaManager : MonoBehaviour
{
	public static GachaManager SharedInstance;
	public static bool RequestedVideo;
	public static int totalBalls;

	public DateTime GACHAUnbiasedTimerEndTimeStamp;
	public bool VideoWatched;

	void Awake()
	{
		SharedInstance = this;
		totalBalls = PlayerPrefs.GetInt("totalBalls");
	}

	// the back key leaves the mini game for the mini games menu (GAME_STATE.MINIGAMES: spin to win, hit and score),
	// which nothing in the menus leads to
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			GUIManager.SharedInstance.isBackKeyPressed = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.MINIGAMES);
			Application.LoadLevel("MainMenu");
		}
	}
}
