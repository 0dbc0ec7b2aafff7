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
}
