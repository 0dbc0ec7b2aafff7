using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The batsman at the striker's end: who he is (setBatsManDetailsObject), the shot or run he is
/// playing (currentState) and his place in the HUD (BatsManOnGUI).
/// The shot, the run and the dismissal themselves are played by the delivery scripts.
/// </summary>
public class BatsmanScript : MonoBehaviour
{
	public static BatsmanScript SharedInstance;

	public Transform Batsman_Model;
	public Player_Details BatsManObject;

	public BATSMAN_TYPE batsManType;
	public BATSMAN_STATES currentState = BATSMAN_STATES.NONE;
	public int CurrenShotDirection;
	public float SwipeDistance;
	public int RunningRuns;

	public bool insideCrease = true;
	public bool isBatsmanAtCreaseEndLine;
	public bool isBatsManOut;
	public bool isStrikeChanged;

	GUIManager gui { get { return GUIManager.SharedInstance; } }

	void Awake()
	{
		SharedInstance = this;
		if (Batsman_Model == null)
		{
			Batsman_Model = transform;
		}
	}

	// the batsman chosen on the select screens (GameManager.BatsManIndex, RunnerIndex) takes strike
	public void setBatsManDetailsObject()
	{
		List<Player_Details> team = (PlayerPrefs.GetInt(GameManager.SharedInstance.DataPrefix + "isPlayerBatting") == 1)
			? GameManager.SharedInstance.PlayerTeam : GameManager.SharedInstance.OpponentTeam;

		BatsManObject = team[GameManager.SharedInstance.BatsManIndex];
		batsManType = BatsManObject.batsManType;

		// striker and non striker are at the crease: no longer to be picked, "Not out" on the scoreboard
		BatsManObject.isAvailable = false;
		BatsManObject.outStatus = "Not out";
		Player_Details runner = team[GameManager.SharedInstance.RunnerIndex];
		if (!runner.isOut)
		{
			runner.isAvailable = false;
			runner.outStatus = "Not out";
		}

		isBatsManOut = false;
		RunningRuns = 0;
		currentState = BATSMAN_STATES.NONE;
	}

	public void setCurrentStateTo(BATSMAN_STATES state)
	{
		currentState = state;
	}

	// striker and bowler beside the HUD score
	public void BatsManOnGUI()
	{
		if (BatsManObject == null)
		{
			return;
		}
		gui.DrawTexture(405, 575, 300, 60, IMAGE_TYPE.TEX_HUD_PLAYER_DETAIL_BOARD);
		gui.Label(420, 575, 200, 30, BatsManObject.Name + " *", 20, Color.white);
		gui.Label(620, 575, 85, 30, BatsManObject.BatsmanRuns + "(" + BatsManObject.BallsPlayed + ")", 20, Color.white);

		if (BowlerScript.SharedInstance != null && BowlerScript.SharedInstance.BowlerObject != null)
		{
			Player_Details bowler = BowlerScript.SharedInstance.BowlerObject;
			gui.Label(420, 602, 200, 30, bowler.Name, 20, Color.white);
			gui.Label(620, 602, 85, 30, bowler.Wickets + "-" + bowler.BowlerRuns, 20, Color.white);
		}
	}
}
