/*
 * Saves an in-progress cricket match to PlayerPrefs, restores it, and draws the dialogs that offer
 * to resume or discard it. Normal matches use keys prefixed with DataPrefix ("H", "T" or another
 * value), and the weekly tournament uses a fixed "W" prefix. SaveData and W_SaveData write
 * settings, indices and one dash-joined record per player. GetData and W_GetData rebuild both
 * teams with GetTeamInfo, overlay the saved per-player stats, switch the game state to INGAME and
 * load a scene. The popup methods call the restore path on Yes, and on No either reset the match
 * through ResetMatchData or move to a quit-confirmation state.
 */
using System;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Writes the current normal-mode match to PlayerPrefs so GetData can rebuild it, with
    /// match-specific keys prefixed by DataPrefix.
    /// </summary>
    void SaveData()
    {
        PlayerPrefs.SetInt("soundONSET", soundCount);
        PlayerPrefs.SetInt("cameraCountSET", cameraCount);
        PlayerPrefs.SetInt("controlCountSET", controlCount);
        PlayerPrefs.SetInt("commentaryONSET", commentraryCount);
        // Total_Coins is stored as "Initial_coin". ResetMatchData and Sure_Quit_Popup read that
        // key back into Total_Coins when a saved match is discarded.
        PlayerPrefs.SetInt("Initial_coin", Total_Coins);
        PlayerPrefs.SetInt("PowerUp", Total_PowerUp);
        PlayerPrefs.SetInt("Total_Runs", Total_Runs);
        PlayerPrefs.SetInt("Total_level", Total_level);
        // Posts Total_Runs, read through SharedInstance, to the leaderboard through GPGSManager on
        // every save.
        GPGSManager.Instance.PostScore("YOUR_LEADERBOARD_ID", SharedInstance.Total_Runs);
        // The Bat0 to Bat2 keys carry no prefix, so normal saves and W_SaveData write to the same
        // three keys.
        PlayerPrefs.SetString("Bat0", Bat0);
        PlayerPrefs.SetString("Bat1", Bat1);
        PlayerPrefs.SetString("Bat2", Bat2);
        // The team indices are copied from the unsuffixed "playerTeamIndex" keys into the "SET"
        // keys that GetData reads. They are not taken from the playerTeamIndex field, which is
        // what W_SaveData uses.
        PlayerPrefs.SetInt(DataPrefix+"playerTeamIndexSET", PlayerPrefs.GetInt(DataPrefix+"playerTeamIndex"));
        PlayerPrefs.SetInt(DataPrefix+"opponentTeamIndexSET", PlayerPrefs.GetInt(DataPrefix+"opponentTeamIndex"));
        PlayerPrefs.SetInt(DataPrefix+"GroundIndexSET", GroundIndex);
        PlayerPrefs.SetInt(DataPrefix+"DifficultyIndexSET", DifficultyIndex);
        // Stored as 0 or 1 through Convert.ToInt32.
        PlayerPrefs.SetInt("isFunMode", Convert.ToInt32(isFunMode));/*For Normal Game(0)*/
        PlayerPrefs.SetInt(DataPrefix+"BatsmanIndexSET", BatsManIndex);
        PlayerPrefs.SetInt(DataPrefix+"RunnerIndexSET", RunnerIndex);
        PlayerPrefs.SetInt(DataPrefix+"BowlerIndexSET", BowlerIndex);
        // Setting this to 0 marks the latest save as a normal match. W_SaveData sets it to 1
        // instead.
        PlayerPrefs.SetInt("WisPlayingWeekly_TournamentSET", 0);
        // Each record has 26 fields joined by '-' in a fixed order, and GetData splits on '-' and
        // reads by position (2 runs, 10 name, 15 bowling type, 25 bowler availability), so no
        // field may itself contain '-' and the order must stay identical on both sides. Bools are
        // written as "True"/"False" and the bowling type as its enum name.
        for (int i = 0; i < PlayerTeam.Count; i++)
        {
            //Saving all the players team information 
            string info = PlayerTeam[i].batsManType + "-" +
                            PlayerTeam[i].PlayerId + "-" +
                            PlayerTeam[i].BatsmanRuns + "-" +
                            PlayerTeam[i].Centuries + "-" +
                            PlayerTeam[i].Half_Centuries + "-" +
                            PlayerTeam[i].Fours + "-" +
                            PlayerTeam[i].Sixes + "-" +
                            PlayerTeam[i].BallsPlayed + "-" +
                            PlayerTeam[i].isOut + "-" +
                            PlayerTeam[i].isAvailable + "-" +
                            PlayerTeam[i].Name+ "-" +
                            PlayerTeam[i].outStatus + "-" +
        PlayerTeam[i].BatsmanTypeLabel + "-" +
        PlayerTeam[i].Run_Rate + "-" +
        PlayerTeam[i].isRightHanded_Batsman + "-" +
        PlayerTeam[i].BowlerBowlingType + "-" +
        PlayerTeam[i].BowlerBowlingTypeLabel + "-" +
        PlayerTeam[i].Wickets + "-" +
        PlayerTeam[i].Maidens + "-" +
                            PlayerTeam[i].BowlerExtras + "-" +
                            PlayerTeam[i].BowlerRuns + "-" +
                            PlayerTeam[i].goodBallsThrown + "-" +
                            PlayerTeam[i].Overs + "-" +
                            PlayerTeam[i].Bowler_average + "-" +
                            PlayerTeam[i].OverCount + "-" +
                            PlayerTeam[i].isBowlerAvailable;
            // The key is built from PlayerId, but GetData looks records up by list position i. A
            // round trip therefore needs each PlayerId to equal its index in PlayerTeam.
            PlayerPrefs.SetString(DataPrefix+"player" + PlayerTeam[i].PlayerId + "", info);
        }
        // Opponent records use the same 26-field layout under the "opponent" key, so GetData can
        // parse both teams with the same indices.
        for (int i = 0; i < OpponentTeam.Count; i++)
        {
            //Saving all the players team information 
            string info = OpponentTeam[i].batsManType + "-" +
                            OpponentTeam[i].PlayerId + "-" +
                            OpponentTeam[i].BatsmanRuns + "-" +
                            OpponentTeam[i].Centuries + "-" +
                            OpponentTeam[i].Half_Centuries + "-" +
                            OpponentTeam[i].Fours + "-" +
                            OpponentTeam[i].Sixes + "-" +
                            OpponentTeam[i].BallsPlayed + "-" +
                            OpponentTeam[i].isOut + "-" +
                            OpponentTeam[i].isAvailable + "-" +
                            OpponentTeam[i].Name + "-" +
                            OpponentTeam[i].outStatus + "-" +
        OpponentTeam[i].BatsmanTypeLabel + "-" +
        OpponentTeam[i].Run_Rate + "-" +
        OpponentTeam[i].isRightHanded_Batsman + "-" +
        OpponentTeam[i].BowlerBowlingType + "-" +
        OpponentTeam[i].BowlerBowlingTypeLabel + "-" +
        OpponentTeam[i].Wickets + "-" +
                            OpponentTeam[i].Maidens + "-" +
                            OpponentTeam[i].BowlerExtras + "-" +
                            OpponentTeam[i].BowlerRuns + "-" +
                            OpponentTeam[i].goodBallsThrown + "-" +
                            OpponentTeam[i].Overs + "-" +
                            OpponentTeam[i].Bowler_average + "-" +
                            OpponentTeam[i].OverCount + "-" +
                            OpponentTeam[i].isBowlerAvailable;
            PlayerPrefs.SetString(DataPrefix+"opponent" + OpponentTeam[i].PlayerId + "", info);
        }
        // GetData sizes its loops from the lists GetTeamInfo returns rather than from these stored
        // counts.
        PlayerPrefs.SetInt(DataPrefix+"PlayerCount", PlayerTeam.Count);
        PlayerPrefs.SetInt(DataPrefix+"OpponentCount", OpponentTeam.Count);
        // Stored as 1 or 0. GetData treats only 1 as true.
        PlayerPrefs.SetInt(DataPrefix+"OverChange", OverChange ? 1 : 0);
        // SetGameLevel runs only after every match key has been written.
        SetGameLevel();
    }

    /// <summary>
    /// Restores a normal match in a set order: mode flags, team indices, teams rebuilt with
    /// GetTeamInfo, tournament and fun-mode overrides, then the saved player records, then the
    /// scene load. The records must be applied after the last GetTeamInfo call, because rebuilding
    /// a team replaces the list and would discard the restored stats.
    /// </summary>
    public void GetData()
    {
        // isBackview comes from the current cameraCount value, which this method does not reload.
        isBackview = cameraCount == 0 ? false : true;
        controlCount = PlayerPrefs.GetInt("controlCount");
        // A stored 0 becomes 1, and any other stored value becomes 0. The same mapping is used for
        // commentary below.
        soundCount = PlayerPrefs.GetInt("soundON") == 0 ? 1 : 0;
        commentraryCount = PlayerPrefs.GetInt("commentaryON") == 0 ? 1 : 0;
        Bat0 = PlayerPrefs.GetString("Bat0");
        Bat1 = PlayerPrefs.GetString("Bat1");
        Bat2 = PlayerPrefs.GetString("Bat2");
        // For each mode flag, any nonzero stored value counts as true.
        isBattingOnly = PlayerPrefs.GetInt(DataPrefix+"isBattingOnlySET") == 0 ? false : true;
        isBowlingOnly = PlayerPrefs.GetInt(DataPrefix+"isBowlingOnlySET") == 0 ? false : true;
        isBattingBowling = PlayerPrefs.GetInt(DataPrefix+"isBattingBowlingSET") == 0 ? false : true;
        isPlayerBatting = PlayerPrefs.GetInt(DataPrefix+"isPlayerBattingSET") == 0 ? false : true;
        OverChange = PlayerPrefs.GetInt(DataPrefix+"OverChange") == 1 ? true : false;
        // Mirrors the restored batting flag into the unsuffixed key.
        PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting", isPlayerBatting ? 1 : 0);
        ResetBannerFlags();
        // The tournament flag is true only when the stored flag is nonzero and DataPrefix is "T".
        // For example, "T" with a stored 1 gives true, while "H" with a stored 1 gives false.
        isPlayingTournament = PlayerPrefs.GetInt("isPlayingTournamentSET") == 0 || !DataPrefix.Equals("T") ? false : true;
        playerTeamIndex = PlayerPrefs.GetInt(DataPrefix+"playerTeamIndexSET");
        opponentTeamIndex = PlayerPrefs.GetInt(DataPrefix+"opponentTeamIndexSET");
        PlayerTeam = GetTeamInfo(playerTeamIndex);
        OpponentTeam = GetTeamInfo(opponentTeamIndex);
        // In a tournament, the global tournament team indices override the ones just read, and
        // both teams are rebuilt. This replaces the lists built on the two lines above.
        if (isPlayingTournament)
        {
            Debug.Log("<hsaj>");
            TournamentplayerTeamIndex = PlayerPrefs.GetInt("TournamentplayerTeamIndex");
            TournamentOppenentTeamIndex = PlayerPrefs.GetInt("TournamentOppenentTeamIndex");
            playerTeamIndex = TournamentplayerTeamIndex;
            opponentTeamIndex = TournamentOppenentTeamIndex;
            PlayerTeam = GetTeamInfo(playerTeamIndex);
            OpponentTeam = GetTeamInfo(opponentTeamIndex);
            //Setting Tournament Parameters 
            setTournamentParameters();
        }
        //Fun Mode 
        isFunMode = PlayerPrefs.GetInt("isFunModeSET") == 0 || !DataPrefix.Equals("H") ? false : true;
        if (isFunMode)
        {
            setFunModeParameters();
        }
        BatsManIndex = PlayerPrefs.GetInt(DataPrefix+"BatsmanIndexSET");
        RunnerIndex = PlayerPrefs.GetInt(DataPrefix+"RunnerIndexSET");
        BowlerIndex = PlayerPrefs.GetInt(DataPrefix+"BowlerIndexSET");
        // Resuming a normal match clears the weekly flag again.
        PlayerPrefs.SetInt("WisPlayingWeekly_TournamentSET", 0);
        // Records are read by position i. Fields 0, 1, 3, 4, 12, 13, 14, 16, 19 and 23 are
        // skipped, so those values stay as GetTeamInfo set them. A record with fewer than 26 parts
        // throws IndexOutOfRangeException, and text that does not parse makes int.Parse or
        // bool.Parse throw FormatException.
        for (int i = 0; i < PlayerTeam.Count; i++)
        {
            string info = PlayerPrefs.GetString(DataPrefix+"player" + (i) + "");
            string[] infoSplit = info.Split(new[] { '-' });
            PlayerTeam[i].Name = infoSplit[10];
            PlayerTeam[i].BatsmanRuns = int.Parse(infoSplit[2]);
            PlayerTeam[i].Fours = int.Parse(infoSplit[5]);
            PlayerTeam[i].Sixes = int.Parse(infoSplit[6]);
            PlayerTeam[i].BallsPlayed = int.Parse(infoSplit[7]);
            // bool.Parse accepts "True"/"False" without regard to case, which matches the bool
            // text SaveData wrote.
            PlayerTeam[i].isOut = bool.Parse(infoSplit[8]);
            PlayerTeam[i].isAvailable = bool.Parse(infoSplit[9]);
            PlayerTeam[i].outStatus = infoSplit[11];
            // Maps the enum name SaveData wrote back to BOWLER_TYPE. Any text that matches no case
            // leaves NONE.
            BOWLER_TYPE bowlingType = BOWLER_TYPE.NONE;
            switch (infoSplit[15])
            {
                case "FAST_BOWLER":
                    bowlingType = BOWLER_TYPE.FAST_BOWLER;
                    break;
                case "MEDIUM_FAST_BOWLER":
                    bowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
                    break;
                case "SPIN_BOWLER":
                    bowlingType = BOWLER_TYPE.SPIN_BOWLER;
                    break;
                case "NONE":
                    bowlingType = BOWLER_TYPE.NONE;
                    break;
            }
            PlayerTeam[i].BowlerBowlingType = bowlingType;
            PlayerTeam[i].Wickets = int.Parse(infoSplit[17]);
            PlayerTeam[i].Maidens = int.Parse(infoSplit[18]);
            PlayerTeam[i].BowlerRuns = int.Parse(infoSplit[20]);
            PlayerTeam[i].goodBallsThrown = int.Parse(infoSplit[21]);
            PlayerTeam[i].Overs = int.Parse(infoSplit[22]);
            PlayerTeam[i].OverCount = int.Parse(infoSplit[24]);
            PlayerTeam[i].isBowlerAvailable = bool.Parse(infoSplit[25]);
        }
        // Opponent records are parsed with the same positions. Name is assigned later here than
        // for the player team, which does not change the result.
        for (int i = 0; i < OpponentTeam.Count; i++)
        {
            string info = PlayerPrefs.GetString(DataPrefix+"opponent" + (i) + "");
            string[] infoSplit = info.Split(new[] { '-' });
            OpponentTeam[i].BatsmanRuns = int.Parse(infoSplit[2]);
            OpponentTeam[i].Fours = int.Parse(infoSplit[5]);
            OpponentTeam[i].Sixes = int.Parse(infoSplit[6]);
            OpponentTeam[i].BallsPlayed = int.Parse(infoSplit[7]);
            OpponentTeam[i].isOut = bool.Parse(infoSplit[8]);
            OpponentTeam[i].isAvailable = bool.Parse(infoSplit[9]);
            OpponentTeam[i].Name = infoSplit[10];
            OpponentTeam[i].outStatus = infoSplit[11];
            BOWLER_TYPE bowlingType = BOWLER_TYPE.NONE;
            switch (infoSplit[15])
            {
                case "FAST_BOWLER":
                    bowlingType = BOWLER_TYPE.FAST_BOWLER;
                    break;
                case "MEDIUM_FAST_BOWLER":
                    bowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
                    break;
                case "SPIN_BOWLER":
                    bowlingType = BOWLER_TYPE.SPIN_BOWLER;
                    break;
                case "NONE":
                    bowlingType = BOWLER_TYPE.NONE;
                    break;
            }
            OpponentTeam[i].BowlerBowlingType = bowlingType;
            OpponentTeam[i].Wickets = int.Parse(infoSplit[17]);
            OpponentTeam[i].Maidens = int.Parse(infoSplit[18]);
            OpponentTeam[i].BowlerRuns = int.Parse(infoSplit[20]);
            OpponentTeam[i].goodBallsThrown = int.Parse(infoSplit[21]);
            OpponentTeam[i].Overs = int.Parse(infoSplit[22]);
            OpponentTeam[i].OverCount = int.Parse(infoSplit[24]);
            OpponentTeam[i].isBowlerAvailable = bool.Parse(infoSplit[25]);
        }
        // The in-game flag and state are set before LoadLevel starts the scene change.
        IngameFlag = true;
        GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
        // The FunGame scene is chosen only when fun mode came out true above. Every other resume
        // loads InGame.
        if (isFunMode)
        {
            LoadLevel("FunGame");
        }
        else
        {
            LoadLevel("InGame");
        }
    }

    /// <summary>
    /// Saves a weekly-tournament match under the fixed "W" prefix, whatever DataPrefix holds. It
    /// uses the same 26-field record layout, so W_GetData can parse it with the same indices as
    /// GetData.
    /// </summary>
    private void W_SaveData()
    {
        string Prefix = "W";
        // Posts the run total to the leaderboard before any key is written.
        GPGSManager.Instance.PostScore("YOUR_LEADERBOARD_ID", SharedInstance.Total_Runs);
        PlayerPrefs.SetInt(Prefix+"Initial_coin", Total_Coins);
        // The weekly power-up count is kept apart from Total_PowerUp, which SaveData stores under
        // "PowerUp".
        PlayerPrefs.SetInt(Prefix+"PowerUp", Weekly_Total_PowerUp);
        PlayerPrefs.SetInt(Prefix + "Total_Runs", Total_Runs);
        PlayerPrefs.SetInt(Prefix + "Total_level", Total_level);
        PlayerPrefs.SetString("Bat0", Bat0);
        PlayerPrefs.SetString("Bat1", Bat1);
        PlayerPrefs.SetString("Bat2", Bat2);
        // Team indices are taken from the current fields, not re-read from PlayerPrefs as SaveData
        // does.
        PlayerPrefs.SetInt(Prefix + "playerTeamIndexSET", playerTeamIndex);
        PlayerPrefs.SetInt(Prefix + "opponentTeamIndexSET", opponentTeamIndex);
        PlayerPrefs.SetInt(Prefix + "GroundIndexSET", GroundIndex);
        PlayerPrefs.SetInt(Prefix + "DifficultyIndexSET", DifficultyIndex);
        PlayerPrefs.SetInt(Prefix + "BatsmanIndexSET", BatsManIndex);
        PlayerPrefs.SetInt(Prefix + "RunnerIndexSET", RunnerIndex);
        PlayerPrefs.SetInt(Prefix + "BowlerIndexSET", BowlerIndex);
        // Player records are keyed by PlayerId, and W_GetData reads them back by list position, so
        // the same index equality applies.
        for (int i = 0; i < PlayerTeam.Count; i++)
        {
            //Saving all the players team information 
            string info = PlayerTeam[i].batsManType + "-" +
                            PlayerTeam[i].PlayerId + "-" +
                            PlayerTeam[i].BatsmanRuns + "-" +
                            PlayerTeam[i].Centuries + "-" +
                            PlayerTeam[i].Half_Centuries + "-" +
                            PlayerTeam[i].Fours + "-" +
                            PlayerTeam[i].Sixes + "-" +
                            PlayerTeam[i].BallsPlayed + "-" +
                            PlayerTeam[i].isOut + "-" +
                            PlayerTeam[i].isAvailable + "-" +
                            PlayerTeam[i].Name+ "-" +
                            PlayerTeam[i].outStatus + "-" +
        PlayerTeam[i].BatsmanTypeLabel + "-" +
        PlayerTeam[i].Run_Rate + "-" +
        PlayerTeam[i].isRightHanded_Batsman + "-" +
        PlayerTeam[i].BowlerBowlingType + "-" +
        PlayerTeam[i].BowlerBowlingTypeLabel + "-" +
        PlayerTeam[i].Wickets + "-" +
        PlayerTeam[i].Maidens + "-" +
                            PlayerTeam[i].BowlerExtras + "-" +
                            PlayerTeam[i].BowlerRuns + "-" +
                            PlayerTeam[i].goodBallsThrown + "-" +
                            PlayerTeam[i].Overs + "-" +
                            PlayerTeam[i].Bowler_average + "-" +
                            PlayerTeam[i].OverCount + "-" +
                            PlayerTeam[i].isBowlerAvailable;
            PlayerPrefs.SetString(Prefix + "player" + PlayerTeam[i].PlayerId + "", info);
        }
        // Opponent records use the "Wopponent" key with the same layout.
        for (int i = 0; i < OpponentTeam.Count; i++)
        {
            //Saving all the players team information 
            string info = OpponentTeam[i].batsManType + "-" +
                            OpponentTeam[i].PlayerId + "-" +
                            OpponentTeam[i].BatsmanRuns + "-" +
                            OpponentTeam[i].Centuries + "-" +
                            OpponentTeam[i].Half_Centuries + "-" +
                            OpponentTeam[i].Fours + "-" +
                            OpponentTeam[i].Sixes + "-" +
                            OpponentTeam[i].BallsPlayed + "-" +
                            OpponentTeam[i].isOut + "-" +
                            OpponentTeam[i].isAvailable + "-" +
                            OpponentTeam[i].Name + "-" +
                            OpponentTeam[i].outStatus + "-" +
        OpponentTeam[i].BatsmanTypeLabel + "-" +
        OpponentTeam[i].Run_Rate + "-" +
        OpponentTeam[i].isRightHanded_Batsman + "-" +
        OpponentTeam[i].BowlerBowlingType + "-" +
        OpponentTeam[i].BowlerBowlingTypeLabel + "-" +
        OpponentTeam[i].Wickets + "-" +
                            OpponentTeam[i].Maidens + "-" +
                            OpponentTeam[i].BowlerExtras + "-" +
                            OpponentTeam[i].BowlerRuns + "-" +
                            OpponentTeam[i].goodBallsThrown + "-" +
                            OpponentTeam[i].Overs + "-" +
                            OpponentTeam[i].Bowler_average + "-" +
                            OpponentTeam[i].OverCount + "-" +
                            OpponentTeam[i].isBowlerAvailable;
            PlayerPrefs.SetString(Prefix + "opponent" + OpponentTeam[i].PlayerId + "", info);
        }
        PlayerPrefs.SetInt(Prefix + "PlayerCount", PlayerTeam.Count);
        PlayerPrefs.SetInt(Prefix + "OpponentCount", OpponentTeam.Count);
        // The running weekly total is stored so W_GetData can restore it.
        PlayerPrefs.SetInt("WWeekly_Tournament_TotalRuns", Weekly_Tournament_TotalRuns);
        // These two flags mark that a weekly save exists and should be offered on the next launch.
        // SaveData and GetData set the weekly flag back to 0.
        PlayerPrefs.SetInt("WisShowGameSaveDataPopup", 1);
        PlayerPrefs.SetInt("WisPlayingWeekly_TournamentSET", 1);
    }

    /// <summary>
    /// Restores a weekly-tournament match. It forces fun and tournament mode off, so it always ends
    /// by loading the InGame scene after the same record overlay that GetData uses.
    /// </summary>
    public void W_GetData()
    {
        ResetBannerFlags();
        Weekly_Total_PowerUp = PlayerPrefs.GetInt("WPowerUp");
        // Resuming a weekly match sets the weekly flag to 1, the opposite of what GetData does.
        PlayerPrefs.SetInt("WisPlayingWeekly_TournamentSET", 1);
        isFunMode = false;
        isPlayingTournament = false;

        Weekly_Tournament_TotalRuns = PlayerPrefs.GetInt("WWeekly_Tournament_TotalRuns");
        // The stored W team indices go straight into GetTeamInfo. The playerTeamIndex and
        // opponentTeamIndex fields are left unchanged here.
        PlayerTeam = GetTeamInfo(PlayerPrefs.GetInt("WplayerTeamIndexSET"));
        OpponentTeam = GetTeamInfo(PlayerPrefs.GetInt("WopponentTeamIndexSET"));

        BatsManIndex = PlayerPrefs.GetInt("WBatsmanIndexSET");
        RunnerIndex = PlayerPrefs.GetInt("WRunnerIndexSET");
        BowlerIndex = PlayerPrefs.GetInt("WBowlerIndexSET");
        // Parses "Wplayer" records by position i, with the same field positions and exceptions as
        // GetData.
        for (int i = 0; i < PlayerTeam.Count; i++)
        {
            string info = PlayerPrefs.GetString("Wplayer" + (i) + "");
            string[] infoSplit = info.Split(new[] { '-' });
            PlayerTeam[i].Name = infoSplit[10];
            PlayerTeam[i].BatsmanRuns = int.Parse(infoSplit[2]);
            PlayerTeam[i].Fours = int.Parse(infoSplit[5]);
            PlayerTeam[i].Sixes = int.Parse(infoSplit[6]);
            PlayerTeam[i].BallsPlayed = int.Parse(infoSplit[7]);
            PlayerTeam[i].isOut = bool.Parse(infoSplit[8]);
            PlayerTeam[i].isAvailable = bool.Parse(infoSplit[9]);
            PlayerTeam[i].outStatus = infoSplit[11];
            BOWLER_TYPE bowlingType = BOWLER_TYPE.NONE;
            switch (infoSplit[15])
            {
                case "FAST_BOWLER":
                    bowlingType = BOWLER_TYPE.FAST_BOWLER;
                    break;
                case "MEDIUM_FAST_BOWLER":
                    bowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
                    break;
                case "SPIN_BOWLER":
                    bowlingType = BOWLER_TYPE.SPIN_BOWLER;
                    break;
                case "NONE":
                    bowlingType = BOWLER_TYPE.NONE;
                    break;
            }
            PlayerTeam[i].BowlerBowlingType = bowlingType;
            PlayerTeam[i].Wickets = int.Parse(infoSplit[17]);
            PlayerTeam[i].Maidens = int.Parse(infoSplit[18]);
            PlayerTeam[i].BowlerRuns = int.Parse(infoSplit[20]);
            PlayerTeam[i].goodBallsThrown = int.Parse(infoSplit[21]);
            PlayerTeam[i].Overs = int.Parse(infoSplit[22]);
            PlayerTeam[i].OverCount = int.Parse(infoSplit[24]);
            PlayerTeam[i].isBowlerAvailable = bool.Parse(infoSplit[25]);
        }
        // Opponent records are parsed from "Wopponent" keys the same way.
        for (int i = 0; i < OpponentTeam.Count; i++)
        {
            string info = PlayerPrefs.GetString("Wopponent" + (i) + "");
            string[] infoSplit = info.Split(new[] { '-' });
            OpponentTeam[i].BatsmanRuns = int.Parse(infoSplit[2]);
            OpponentTeam[i].Fours = int.Parse(infoSplit[5]);
            OpponentTeam[i].Sixes = int.Parse(infoSplit[6]);
            OpponentTeam[i].BallsPlayed = int.Parse(infoSplit[7]);
            OpponentTeam[i].isOut = bool.Parse(infoSplit[8]);
            OpponentTeam[i].isAvailable = bool.Parse(infoSplit[9]);
            OpponentTeam[i].Name = infoSplit[10];
            OpponentTeam[i].outStatus = infoSplit[11];
            BOWLER_TYPE bowlingType = BOWLER_TYPE.NONE;
            switch (infoSplit[15])
            {
                case "FAST_BOWLER":
                    bowlingType = BOWLER_TYPE.FAST_BOWLER;
                    break;
                case "MEDIUM_FAST_BOWLER":
                    bowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
                    break;
                case "SPIN_BOWLER":
                    bowlingType = BOWLER_TYPE.SPIN_BOWLER;
                    break;
                case "NONE":
                    bowlingType = BOWLER_TYPE.NONE;
                    break;
            }
            OpponentTeam[i].BowlerBowlingType = bowlingType;
            OpponentTeam[i].Wickets = int.Parse(infoSplit[17]);
            OpponentTeam[i].Maidens = int.Parse(infoSplit[18]);
            OpponentTeam[i].BowlerRuns = int.Parse(infoSplit[20]);
            OpponentTeam[i].goodBallsThrown = int.Parse(infoSplit[21]);
            OpponentTeam[i].Overs = int.Parse(infoSplit[22]);
            OpponentTeam[i].OverCount = int.Parse(infoSplit[24]);
            OpponentTeam[i].isBowlerAvailable = bool.Parse(infoSplit[25]);
        }
        // Sets the in-game flag and state before loading InGame, as GetData does.
        IngameFlag = true;
        GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
        LoadLevel("InGame");
    }

    #region Save_Dialogue
    /// <summary>
    /// Draws the resume prompt for a saved normal match through the gui helper, whose Button calls
    /// are tested for true inside if statements. The label depends on DataPrefix: "H" gives HIT AND
    /// SCORE, "T" gives TOURNAMENT, and any other value gives QUICK MATCH.
    /// </summary>
    public void GameDataSave_Popup()
    {
        gui.isBackKeyPressed = false;
        gui.DrawTexture(86, 128, 788, 367, IMAGE_TYPE.NEW_TEX_PAUSE_BG);
        IngameFlag = true;
        if (DataPrefix.Equals("H"))
        {
            lastPlayedString = "HIT AND SCORE";
        }
        else if (DataPrefix.Equals("T"))
        {
            lastPlayedString = "TOURNAMENT";
        }
        else
        {
            
            lastPlayedString = "QUICK MATCH";
        }
        gui.Label(285, 140, 390, 280, "DO YOU WANT TO CONTINUE WITH \n PREVIOUS " + lastPlayedString + " PLAYED?", 24, Color.white, TextAnchor.MiddleCenter);
        // On Yes, GetData is called first, which ends in LoadLevel. The popup flag for this prefix
        // is then cleared and the loading objects are shown.
        if (gui.Button(194, 369, 159, 80, IMAGE_TYPE.NEW_BTN_YES_NORMAL, IMAGE_TYPE.NEW_BTN_YES_ACTIVE))
        {
            GetData();
            PlayerPrefs.SetInt(DataPrefix+"isShowGameSaveDataPopup", 0);
            GUIManager.SharedInstance.ActiveLoadingObjects(true);
        }
        // On No, the back-key state is reset, QM_SetDifferentTeam is called, and ResetMatchData
        // throws away the saved match.
        if (gui.Button(608, 369, 159, 80, IMAGE_TYPE.NEW_BTN_NO_NORMAL, IMAGE_TYPE.NEW_BTN_NO_ACTIVE))
        {
            gui.isBackKeyPressed = false;
            gui.backKeycount = 0;
            QM_SetDifferentTeam();
            ResetMatchData();
        }
    }

    /// <summary>
    /// Discards a saved normal match. Total_Coins goes back to the "Initial_coin" value that
    /// SaveData last stored. GetTotal_Runs_InGame is called only when the prefixed "CoinsAdded" key
    /// is 0. Then the level, the server copy, the reward info and the match prefs are updated in
    /// that order.
    /// </summary>
    public void ResetMatchData()
    {
        gui.isBackKeyPressed = false;
        gui.backKeycount = 0;
        Total_Coins = PlayerPrefs.GetInt("Initial_coin");
        if (PlayerPrefs.GetInt(DataPrefix+"CoinsAdded") == 0)
        {
            GetTotal_Runs_InGame();
        }
        SetGameLevel();
        SavePlayerDataToServer();
        GetRewardCoinsInfo();
        ResetNormalMatchPrefs();
        // Clearing this flag stops the resume prompt from showing again for this prefix.
        PlayerPrefs.SetInt(DataPrefix+"isShowGameSaveDataPopup", 0);
        // Tournament progress flags are reset only when the discarded match used the "T" prefix.
        if (DataPrefix.Equals("T"))
        {
            PlayerPrefs.SetInt("isPlayingTournamentSET", 0);
            PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 0);
            TournamentplayerTeamIndex = 0;
        }
        // The fun-mode run and ball counters are cleared only for the "H" prefix while fun mode is
        // flagged on.
        if (DataPrefix.Equals("H")
                && PlayerPrefs.GetInt("isFunModeSET") == 1)
        {
            PlayerPrefs.SetInt("FunModeCurrentMatchRunsSET", 0);
            PlayerPrefs.SetInt("no_FunBallsPlayedSET", 0);
        }
        // LoadSelectedPlayMode runs while isFunModeSET still holds its old value. For "H", the
        // flag is cleared only after that call.
        LoadSelectedPlayMode();
        if (DataPrefix.Equals("H"))
        {
            PlayerPrefs.SetInt("isFunModeSET", 0);
        }
        // Both selection flags are cleared whatever the prefix.
        PlayerPrefs.SetInt("QuickMatchSelected", 0);
        PlayerPrefs.SetInt("TournamentSelected", 0);
    }
    #endregion

    /// <summary>
    /// Confirms discarding the saved match. Yes follows ResetMatchData's steps, but it clears the
    /// tournament and fun-mode flags whatever DataPrefix is, and it clears isFunModeSET before
    /// LoadSelectedPlayMode instead of after. No resumes the match through GetData.
    /// </summary>
    public void Sure_Quit_Popup()
    {
        gui.isBackKeyPressed = false;
        GUI.enabled = true;
        // Two full-size textures are drawn in turn, so the second is painted over the first.
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_FACEBOOK_BG);
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_QUIT_GAME_BG);
        gui.Label(282, 155, 400, 245, "You will lose all your previous data ?\n\n Do You Want To Start a \n New Match ?", 24, Color.white, TextAnchor.MiddleCenter);
        if (gui.Button(329, 399, 152, 68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_NORMAL))
        {
            gui.isBackKeyPressed = false;
            gui.backKeycount = 0;
            Total_Coins = PlayerPrefs.GetInt("Initial_coin");
            if (PlayerPrefs.GetInt(DataPrefix+"CoinsAdded") == 0)
            {
                GetTotal_Runs_InGame();
            }

            SetGameLevel();
            SavePlayerDataToServer();
            GetRewardCoinsInfo();
            ResetNormalMatchPrefs();
            // The fun-mode counters are reset whenever isFunModeSET is 1, with no check on the
            // prefix, unlike ResetMatchData.
            if (PlayerPrefs.GetInt("isFunModeSET") == 1)
            {
                PlayerPrefs.SetInt("FunModeCurrentMatchRunsSET", 0);
                PlayerPrefs.SetInt("no_FunBallsPlayedSET", 0);
            }
            PlayerPrefs.SetInt(DataPrefix+"isShowGameSaveDataPopup", 0);
            PlayerPrefs.SetInt("isPlayingTournamentSET", 0);
            PlayerPrefs.SetInt("isFunModeSET", 0);
            LoadSelectedPlayMode();
            PlayerPrefs.SetInt("QuickMatchSelected", 0);
            PlayerPrefs.SetInt("TournamentSelected", 0);
        }
        // No keeps the saved match and resumes it, then clears the popup flag.
        if (gui.Button(486, 399, 152, 68, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE))
        {
            GetData();
            PlayerPrefs.SetInt(DataPrefix+"isShowGameSaveDataPopup", 0);
        }
    }

    #region Weekly_Tournament_Save_Dialogue
    /// <summary>
    /// Draws the resume prompt for a saved weekly match. Yes restores it with W_GetData and clears
    /// the weekly popup flag.
    /// </summary>
    public void W_GameDataSave_Popup()
    {
        gui.isBackKeyPressed = false;
        GUI.enabled = true;
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_FACEBOOK_BG);
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_QUIT_GAME_BG);
        gui.Label(285, 140, 390, 280, "Do You Want To Continue \n with previous Game?", 24, Color.white, TextAnchor.MiddleCenter);
        if (gui.Button(329, 359, 152, 68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_NORMAL))
        {
            W_GetData();
            PlayerPrefs.SetInt("WisShowGameSaveDataPopup", 0);
        }
        if (gui.Button(486, 359, 152, 68, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE))
        {
            // No discards nothing here. It only resets the back-key state and switches to the
            // WEEKLY_SURE_QUIT_POPUP state.
            gui.isBackKeyPressed = false;
            gui.backKeycount = 0;
            GameStates.SetCurrent_State_TO(GAME_STATE.WEEKLY_SURE_QUIT_POPUP);
        }
    }
    #endregion
}
