using UnityEngine;

/// <summary>
/// One cricketer of a team: who he is (GameManager.GetTeamInfo) and his batting and bowling figures
/// in the match (read by the select screens and the scoreboard, written by the match, saved by SaveData).
/// </summary>
public class Player_Details
{
	// who
	public int PlayerId;
	public string Name = "";
	public BATSMAN_TYPE batsManType;
	public string BatsmanTypeLabel = "";
	public bool isRightHanded_Batsman;
	public BOWLER_HAND_TYPE BowlerHandType;
	public BOWLER_TYPE BowlerBowlingType = BOWLER_TYPE.NONE;
	public string BowlerBowlingTypeLabel = "";

	// batting
	public int BatsmanRuns;
	public int BallsPlayed;
	public int Fours;
	public int Sixes;
	public int Centuries;
	public int Half_Centuries;
	public float Run_Rate;
	public bool isOut;
	public bool isAvailable = true;		// not yet come in to bat
	public string outStatus = "";		// "Not out" while at the crease, how he got out after

	// bowling
	public int OverCount;				// overs bowled
	public int goodBallsThrown;			// good balls of the over being bowled
	public int Overs;
	public int Maidens;
	public int BowlerRuns;
	public int BowlerExtras;
	public int Wickets;
	public float Bowler_average;
	public bool isBowlerAvailable = true;	// false once he has bowled his overs limit

	// best batsman first
	public static int CompareByRuns(Player_Details a, Player_Details b)
	{
		return b.BatsmanRuns.CompareTo(a.BatsmanRuns);
	}

	// best bowler first
	public static int CompareByWickets(Player_Details a, Player_Details b)
	{
		return b.Wickets.CompareTo(a.Wickets);
	}
}
