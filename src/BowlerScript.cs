using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The bowler of the over: who he is (SetBowlerDetailsObject, from GameManager.BowlerIndex) and his
/// runs at the start of the over, from which InGamecontroller.setOverDetails counts his runs.
/// </summary>
public class BowlerScript : MonoBehaviour
{
	public static BowlerScript SharedInstance;

	public Player_Details BowlerObject;
	public int bowlerRunsAtStartOfOver;

	void Awake()
	{
		SharedInstance = this;
	}

	public void SetBowlerDetailsObject()
	{
		List<Player_Details> team = (PlayerPrefs.GetInt(GameManager.SharedInstance.DataPrefix + "isPlayerBatting") == 1)
			? GameManager.SharedInstance.OpponentTeam : GameManager.SharedInstance.PlayerTeam;

		BowlerObject = team[GameManager.SharedInstance.BowlerIndex];

		// a new over (no good ball bowled of it yet): his runs and the team's so far
		if (InGamecontroller.SharedInstance.goodBallCnt == 0)
		{
			bowlerRunsAtStartOfOver = BowlerObject.BowlerRuns;
			InGamecontroller.SharedInstance.RunsAtStartOfOver = InGamecontroller.SharedInstance.CurrentMatchRuns;
		}
	}
}
