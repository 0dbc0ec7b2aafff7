/*
 * Draws three screens with the gui helper: an over-count and difficulty picker for tournament
 * matches, the pause menu, and a batting/bowling scoreboard. Each method draws its screen and
 * tests its buttons in the same pass; a click either writes a selection field or PlayerPrefs, or
 * calls GameStates.SetCurrent_State_TO to move to another screen. The pause menu sets the time
 * scale to zero every time it draws, and its resume path decides whether time starts again. The
 * scoreboard copies both teams into TempBattingTeam and TempBowlingTeam on its first draw and
 * clears them on the way out, so each visit starts from a fresh copy.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GameManager : MonoBehaviour
{

    #region GAMEMANAGER_VARIABLES

    /// <summary>
    /// The over and difficulty buttons have empty text and GUIStyle.none, so they only catch
    /// clicks; what the player sees comes from the textures drawn over the same rectangles in the
    /// switches that follow.
    /// </summary>
    void OtherSelectionTour()
    {
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
        gui.DrawTexture(140, 92, 675, 486, IMAGE_TYPE.NEW_TEX_OVERSELECTION_BG);

        // The four over slots sit on one row shifted by YOffsetTournament. OverIndex is later used
        // as an index into both overs and OversLimit, so any new slot needs matching entries in
        // both arrays.
        if (gui.Button(378, 378 + YOffsetTournament, 56, 35, string.Empty, GUIStyle.none))
        {
            OverIndex = 0;
        }
        if (gui.Button(468, 378 + YOffsetTournament, 56, 35, string.Empty, GUIStyle.none))
        {
            OverIndex = 1;
        }
        if (gui.Button(558, 378 + YOffsetTournament, 56, 35, string.Empty, GUIStyle.none))
        {
            OverIndex = 2;
        }
        if (gui.Button(650, 378 + YOffsetTournament, 56, 35, string.Empty, GUIStyle.none))
        {
            OverIndex = 3;
        }

        // Only the selected slot gets its active image and the other three get their normal
        // images. An OverIndex outside 0 to 3 matches no case and draws none of the four.
        switch (OverIndex)
        {
            case 0:
                gui.DrawTexture(378, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_3_OVERS_ACTIVE);
                gui.DrawTexture(468, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_5_OVERS_NORMAL);
                gui.DrawTexture(558, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_10_OVERS_NORMAL);
                gui.DrawTexture(650, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_20_OVERS_NORMAL);
                break;
            case 1:
                gui.DrawTexture(378, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_3_OVERS_NORMAL);
                gui.DrawTexture(468, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_5_OVERS_ACTIVE);
                gui.DrawTexture(558, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_10_OVERS_NORMAL);
                gui.DrawTexture(650, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_20_OVERS_NORMAL);
                break;
            case 2:
                gui.DrawTexture(378, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_3_OVERS_NORMAL);
                gui.DrawTexture(468, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_5_OVERS_NORMAL);
                gui.DrawTexture(558, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_10_OVERS_ACTIVE);
                gui.DrawTexture(650, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_20_OVERS_NORMAL);
                break;
            case 3:
                gui.DrawTexture(378, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_3_OVERS_NORMAL);
                gui.DrawTexture(468, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_5_OVERS_NORMAL);
                gui.DrawTexture(558, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_10_OVERS_NORMAL);
                gui.DrawTexture(650, 378 + YOffsetTournament, 56, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_20_OVERS_ACTIVE);
                break;
        }

        // Difficulty works the same way: 0 to 2 across three 93-wide slots one row below the
        // overs. The chosen index is saved to PlayerPrefs as-is when Continue is pressed.
        if (gui.Button(372, 418 + YOffsetTournament, 93, 35, string.Empty, GUIStyle.none))
        {
            DifficultyIndex = 0;
        }
        if (gui.Button(498, 418 + YOffsetTournament, 93, 35, string.Empty, GUIStyle.none))
        {
            DifficultyIndex = 1;
        }
        if (gui.Button(624, 418 + YOffsetTournament, 93, 35, string.Empty, GUIStyle.none))
        {
            DifficultyIndex = 2;
        }

        // Exactly one of the three difficulty images is drawn active, which mirrors the over row
        // above.
        switch (DifficultyIndex)
        {
            case 0:

                gui.DrawTexture(372, 418 + YOffsetTournament, 93, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_DIFFICULTY_EASY_ACTIVE);
                gui.DrawTexture(498, 418 + YOffsetTournament, 93, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_DIFFICULTY_MEDIUM_NORMAL);
                gui.DrawTexture(624, 418 + YOffsetTournament, 93, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_DIFFICULTY_HARD_NORMAL);
                break;
            case 1:
                gui.DrawTexture(372, 418 + YOffsetTournament, 93, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_DIFFICULTY_EASY_NORMAL);
                gui.DrawTexture(498, 418 + YOffsetTournament, 93, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_DIFFICULTY_MEDIUM_ACTIVE);
                gui.DrawTexture(624, 418 + YOffsetTournament, 93, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_DIFFICULTY_HARD_NORMAL);

                break;
            case 2:
                gui.DrawTexture(372, 418 + YOffsetTournament, 93, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_DIFFICULTY_EASY_NORMAL);
                gui.DrawTexture(498, 418 + YOffsetTournament, 93, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_DIFFICULTY_MEDIUM_NORMAL);
                gui.DrawTexture(624, 418 + YOffsetTournament, 93, 35, IMAGE_TYPE.TEX_OTHER_SELECTION_DIFFICULTY_HARD_ACTIVE);

                break;
        }

        // Back fires on either the arrow button or the device back key. Both back flags are
        // cleared first so the same press is not handled again by the next screen.
        // setTournamentParameters runs before the state change. A playerTournamentRoundIndex of 2
        // leads to GROUP_POINTS_TABLE, and 3 or more leads to TOUR_TEAMS_MATCH.
        if (gui.Button(19, 572, 96, 68, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL, IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE) ||
            gui.isBackKeyPressed)
        {
            gui.isBackKeyPressed = false;
            isbackkey = false;
            setTournamentParameters();
            if (SharedInstance.playerTournamentRoundIndex < 3)
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);
            }
            else
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);
            }

        }


        // Continue saves the choices before leaving. TotalOversToPlay stores overs[OverIndex] and
        // DifficultyIndex stores the raw index, both under DataPrefix. The tournament flags are
        // stored under unprefixed keys, and OverLimit takes OversLimit at the same index.
        // LoadSelectedPlayMode is called only after these values are written, and the loading
        // objects are switched on before LoadLevel starts the InGame scene.
        if (gui.Button(847, 572, 96, 68, IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE))
        {
            PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlay", overs[OverIndex]);
            OverLimit = OversLimit[OverIndex];
            PlayerPrefs.SetInt(DataPrefix + "DifficultyIndex", DifficultyIndex);
            PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 1);
            PlayerPrefs.SetInt("isBattingBowling", 1);
            LoadSelectedPlayMode();
            SwitchFromSelectTeamToGroupStanding = false;
            PlayerPrefs.SetInt("b_TournamentWinCountStatus", 0);
            b_TournamentWinCountStatus = false;
            GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
            GUIManager.SharedInstance.ActiveLoadingObjects(true);
            LoadLevel("InGame");
        }
    }

    void FunModePause()
    {

    }




    #region Pause Menu RelatedMethods + Assets

    /// <summary>
    /// Sets Unity's global Time.timeScale and keeps the TimeScale field equal to it. Writes made
    /// directly to Time.timeScale elsewhere in this file do not update the field.
    /// </summary>
    public void setTimeScale(float Value)
    {
        Time.timeScale = Value;
        TimeScale = Value;
    }
    void PauseMenu()
    {
        // Called at the top of every pause-menu draw, so gameplay stays frozen for as long as this
        // state is current, even if something else changed the scale.
        setTimeScale(0f);
        gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.TEX_COMMON_BG_TOSS);
        gui.DrawTexture(346f, 50f, 272f, 72f, IMAGE_TYPE.NEW_TEX_PAUSE_TEXT);
        gui.DrawTexture(86f, 128f, 788f, 367f, IMAGE_TYPE.NEW_TEX_PAUSE_BG);

        // Each pause button is 230 + 15 + 24 = 269 wide and 46 + 15 + 4 = 65 tall.
        int offsetWidth = 15;

        // Resume also fires on the back key. Because this pass has already set the scale to 0, the
        // first check restores normal speed only when the batsman tutorial is not running. The
        // second check keeps time at 0 while the tutorial is active.
        if (gui.Button(186, 176, 230 + offsetWidth + 24, 46 + offsetWidth + 4, IMAGE_TYPE.NEW_BTN_PAUSE_RESUME_NORMAL,
                IMAGE_TYPE.NEW_BTN_PAUSE_RESUME_ACTIVE) || gui.isBackKeyPressed)
        {
            gui.isBackKeyPressed = false;
            isbackkey = false;
            if (Time.timeScale == 0 && !BatsManHandTutorial.Instance.StartTutorial)
            {
                Time.timeScale = 1;
                Debug.Log("Here 5");

            }
            if (BatsManHandTutorial.Instance.StartTutorial && Time.timeScale != 0)
            {
                Time.timeScale = 0;
            }

            GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
            // GetComponent returns null when the controller has no AudioSource. One is added first
            // so that setting the volume to 0.5 cannot fail.
            if (InGamecontroller.SharedInstance.GetComponent<AudioSource>() == null)
                InGamecontroller.SharedInstance.gameObject.AddComponent<AudioSource>();
            InGamecontroller.SharedInstance.GetComponent<AudioSource>().volume = 0.5f;
        }
        if (gui.Button(186, 289, 230 + offsetWidth + 24, 46 + offsetWidth + 4, IMAGE_TYPE.NEW_BTN_PAUSE_HELP_NORMAL,
                IMAGE_TYPE.NEW_BTN_PAUSE_HELP_ACTIVE))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.HELP);
        }
        if (gui.Button(542, 177, 230 + offsetWidth + 24, 46 + offsetWidth + 4, IMAGE_TYPE.NEW_BTN_PAUSE_SCOREBOARD_NORMAL,
                IMAGE_TYPE.NEW_BTN_PAUSE_SCOREBOARD_ACTIVE))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.SCORE_BOARD);
        }
        // The three store popup flags are cleared before entering the store so that none is left
        // set from an earlier store visit.
        if (gui.Button(542, 286, 230 + offsetWidth + 24, 46 + offsetWidth + 4, IMAGE_TYPE.NEW_BTN_PAUSE_STORE_NORMAL,
                IMAGE_TYPE.NEW_BTN_PAUSE_STORE_ACTIVE))
        {
            store_popup_success = false;
            store_popup_Not_Succesfull = false;
            store_popup_insufficient_coins = false;
            GameStates.SetCurrent_State_TO(GAME_STATE.STORE);
        }
        if (gui.Button(363, 394, 230 + offsetWidth + 24, 46 + offsetWidth + 4, IMAGE_TYPE.NEW_BTN_PAUSE_MAINMENU_NORMAL,
                IMAGE_TYPE.NEW_BTN_PAUSE_MAINMENU_ACTIVE))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.PAUSE_TO_MAIN_MENU);
        }

    }

    #endregion

    void ScoreBoard()
    {
        // The snapshot is built only when the array is null, which happens on the first draw after
        // a back press. It has 11 slots and is filled from index 0 of PlayerTeam or OpponentTeam,
        // depending on isPlayerBatting. CopyTo throws if the source holds more than 11 entries.
        if (TempBattingTeam == null)
        {
            TempBattingTeam = new Player_Details[11];
            if (InGamecontroller.SharedInstance.isPlayerBatting)
            {
                PlayerTeam.CopyTo(TempBattingTeam);
            }
            else
            {
                OpponentTeam.CopyTo(TempBattingTeam);
            }
        }

        // The bowling snapshot takes the opposite team from the batting one, so between them the
        // two arrays cover both sides.
        if (TempBowlingTeam == null)
        {
            TempBowlingTeam = new Player_Details[11];
            if (!InGamecontroller.SharedInstance.isPlayerBatting)
            {
                PlayerTeam.CopyTo(TempBowlingTeam);
            }
            else
            {
                OpponentTeam.CopyTo(TempBowlingTeam);
            }
        }



        // These indices choose each side's flag and its TEAMS name; they swap together with
        // isPlayerBatting.
        int TeamIndexForBattingTeam = InGamecontroller.SharedInstance.isPlayerBatting ? playerTeamIndex : opponentTeamIndex;
        int TeamIndexForBowlingTeam = InGamecontroller.SharedInstance.isPlayerBatting ? opponentTeamIndex : playerTeamIndex;




        {

            gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.TEX_COMMON_BG_TOSS);
            gui.DrawTexture(334f, 26f, 290f, 60f, IMAGE_TYPE.NEW_TEX_SCOREBOARD_TEXT);
            // battingScoreBoard selects the tab, and the bottom-right button flips it. Leaving the
            // screen does not reset it, so the next visit opens on the last tab shown.
            if (battingScoreBoard)
            {
                gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.NEW_TEX_SELECTBATSMAN_SCREEN_BG);
                // The flag texture is picked by adding the team index to the first flag enum
                // value. Flags must therefore follow the TEAMS order with consecutive values;
                // index 2, for example, gives the third flag after NEW_FLAG_INDIA_163x162.
                gui.DrawTexture(60f, 42f, 110f, 135f, IMAGE_TYPE.NEW_FLAG_INDIA_163x162 + TeamIndexForBattingTeam);
                gui.Label(199f, 87f, 358f, 34f, "" + TEAMS[TeamIndexForBattingTeam], 34, Color.white, TextAnchor.MiddleLeft);
                for (int i = 0; i < 11; i++)
                {
                    // Batsmen whose outStatus is exactly "Not out" get the highlighted line and
                    // everyone else gets the plain one. Rows are 31 apart, so row 3's line starts
                    // at y + 27 + 93 = y + 120.
                    if (TempBattingTeam[i].outStatus == "Not out")
                    {
                        gui.DrawTexture(126f, y + 15 + 12 + (i * 31), 740f, 32f, IMAGE_TYPE.NEW_TEX_SELECT_BATBOWL_COMMON_SELECTION_LINE);
                        gui.Label(170f, y + 4 + 10 + 2 + ((i) * 31) + 9, 246f, 43f, "" + TempBattingTeam[i].Name, 23, Color.white);
                        gui.Label(487f, y + 9 + 10 + ((i) * 31) + 2 + 4, 221f, 43f, "" + TempBattingTeam[i].outStatus, 23, Color.white);
                        // Negative runs are written back into the snapshot as 0 before drawing, so
                        // the screen never shows a negative score for any row.
                        if (TempBattingTeam[i].BatsmanRuns < 0)
                        {
                            TempBattingTeam[i].BatsmanRuns = 0;
                        }
                        gui.Label(693f, y + 9 + 14 + ((i) * 31) + 2, 221f, 43f, "" + TempBattingTeam[i].BatsmanRuns, 23, Color.white);
                        gui.Label(786f, y + 9 + 14 + ((i) * 31) + 2, 221f, 43f, "" + TempBattingTeam[i].BallsPlayed, 23, Color.white);
                    }
                    else
                    {
                        gui.DrawTexture(126f, y + 15 + 12 + (i * 31), 740f, 32f, IMAGE_TYPE.NEW_TEX_SELECT_BATBOWL_COMMON_BG_LINE);
                        gui.Label(170f, y + 4 + 10 + 2 + ((i) * 31) + 9, 246f, 43f, "" + TempBattingTeam[i].Name, 23, Color.white);
                        gui.Label(487f, y + 9 + 10 + ((i) * 31) + 2 + 4, 221f, 43f, "" + TempBattingTeam[i].outStatus, 23, Color.white);
                        if (TempBattingTeam[i].BatsmanRuns < 0)
                        {
                            TempBattingTeam[i].BatsmanRuns = 0;
                            gui.Label(693f, y + 9 + 14 + ((i) * 31) + 2, 221f, 43f, "" + TempBattingTeam[i].BatsmanRuns, 23, Color.white);
                        }
                        else
                        {
                            gui.Label(693f, y + 9 + 14 + ((i) * 31) + 2, 221f, 43f, "" + TempBattingTeam[i].BatsmanRuns, 23, Color.white);
                        }
                        gui.Label(786f, y + 9 + 14 + ((i) * 31) + 2, 221f, 43f, "" + TempBattingTeam[i].BallsPlayed, 23, Color.white);
                    }
                }
                // This button opens the bowling tab on the next draw. The rest of this pass still
                // finishes drawing the batting tab.
                if (gui.Button(735f, 570f, 222f, 70f, IMAGE_TYPE.NEW_BTN_BOWLING_TAB_NORMAL, IMAGE_TYPE.NEW_BTN_BOWLING_TAB_ACTIVE))
                {
                    battingScoreBoard = false;
                }
            }
            else
            {

                gui.DrawTexture(121f, 72f, 800f, 103f, IMAGE_TYPE.NEW_TEX_SELECTBOWLER_SCREEN_BG1);
                gui.DrawTexture(120f, 520f, 756f, 36f, IMAGE_TYPE.NEW_TEX_SELECTBOWLER_SCREEN_BG2);
                gui.DrawTexture(60f, 42f, 110f, 135f, IMAGE_TYPE.NEW_FLAG_INDIA_163x162 + TeamIndexForBowlingTeam);
                gui.Label(199f, 87f, 358f, 34f, "" + TEAMS[TeamIndexForBowlingTeam], 34, Color.white, TextAnchor.MiddleLeft);
                for (int i = 0; i < 11; i++)
                {
                    // Bowlers with goodBallsThrown above zero are highlighted. Overs are shown as
                    // OverCount plus a tenth for each good ball, so 3 overs and 4 balls appear as
                    // 3.4.
                    if (TempBowlingTeam[i].goodBallsThrown > 0)
                    {
                        gui.DrawTexture(126f, y + 15 + 12 + (i * 31), 740f, 32f, IMAGE_TYPE.NEW_TEX_SELECT_BATBOWL_COMMON_SELECTION_LINE);
                        gui.Label(170f, y + 4 + 10 + 2 + ((i) * 31) + 9, 246f, 43f, "" + TempBowlingTeam[i].Name, 23, Color.white);
                        gui.Label(514f, y + 4 + 10 + 2 + ((i) * 31) + 9, 121f, 43f, "" + (TempBowlingTeam[i].OverCount + (TempBowlingTeam[i].goodBallsThrown * 0.1f)), 23, Color.white);
                        gui.Label(604f, y + 4 + 10 + 2 + ((i) * 31) + 9, 121f, 43f, "" + TempBowlingTeam[i].Maidens, 23, Color.white);
                        gui.Label(693f, y + 4 + 10 + 2 + ((i) * 31) + 9, 221f, 43f, "" + TempBowlingTeam[i].BowlerRuns, 23, Color.white);
                        gui.Label(786f, y + 4 + 10 + 2 + ((i) * 31) + 9, 221f, 43f, "" + TempBowlingTeam[i].Wickets, 23, Color.white);
                    }
                    else
                    {
                        gui.DrawTexture(126f, y + 15 + 12 + (i * 31), 740f, 32f, IMAGE_TYPE.NEW_TEX_SELECT_BATBOWL_COMMON_BG_LINE);
                        // In the non-highlighted rows the text steps by 31 + C per row while the
                        // background line still steps by 31. With a nonzero C, the text moves away
                        // from its line by C for each row further down.
                        gui.Label(168f, y + 4 + 10 + 2 + ((i) * (31 + C)) + 9, 246f, 43f, "" + TempBowlingTeam[i].Name, 23, Color.white);
                        gui.Label(514f, y + 4 + 10 + 2 + ((i) * (31 + C)) + 9, 121f, 43f, "" + (TempBowlingTeam[i].OverCount + (TempBowlingTeam[i].goodBallsThrown * 0.1f)), 23, Color.white);
                        gui.Label(604f, y + 4 + 10 + 2 + ((i) * (31 + C)) + 9, 121f, 43f, "" + TempBowlingTeam[i].Maidens, 23, Color.white);
                        gui.Label(693f, y + 4 + 10 + 2 + ((i) * (31 + C)) + 9, 221f, 43f, "" + TempBowlingTeam[i].BowlerRuns, 23, Color.white);
                        gui.Label(786f, y + 4 + 10 + 2 + ((i) * (31 + C)) + 9, 221f, 43f, "" + TempBowlingTeam[i].Wickets, 23, Color.white);
                    }
                }
                // This button switches back to the batting tab on the next draw.
                if (gui.Button(735f, 570f, 222f, 70f, IMAGE_TYPE.NEW_BTN_BATTING_TAB_NORMAL, IMAGE_TYPE.NEW_BTN_BATTING_TAB_ACTIVE))
                {
                    battingScoreBoard = true;
                }
            }
            // Back clears both snapshots so the next visit copies current team data again, then
            // returns to the pause menu rather than to play.
            if (gui.Button(19, 572, 96, 68, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL, IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE) ||
            gui.isBackKeyPressed)
            {
                gui.isBackKeyPressed = false;
                isbackkey = false;
                TempBattingTeam = null;
                TempBowlingTeam = null;
                GameStates.SetCurrent_State_TO(GAME_STATE.PAUSE_MENU);
            }

            // The footer is drawn under either tab. It shows total extras, overs as
            // done.balls(total), such as 7.3(10), and runs/wickets, such as 54/2, all read live
            // from InGamecontroller rather than from the snapshots.
            gui.Label(265f, 518f, 400f, 100f, "" + InGamecontroller.SharedInstance.TotalGameExtras, 21, Color.white);
            gui.Label(553f, 518f, 400f, 100f, "" + InGamecontroller.SharedInstance.NoOfOversDone + "." + InGamecontroller.SharedInstance.goodBallCnt + "(" + InGamecontroller.SharedInstance.TotalOversToPlay + ")", 21, Color.white);
            gui.Label(719f, 518f, 400f, 100f, "" + InGamecontroller.SharedInstance.CurrentMatchRuns + "/" + InGamecontroller.SharedInstance.WicketCount, 21, Color.white);
        }
    }

    #endregion
}
