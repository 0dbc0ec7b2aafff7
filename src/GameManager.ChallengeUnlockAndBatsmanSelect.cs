/*
 * Draws several immediate-mode screens on the shared GameManager: the fourth sub-challenge list,
 * the pay-or-clear gate before a quick challenge, the insufficient-coins popup, the About and Help
 * pages, and the batsman selection screen. Each screen method redraws its widgets every time it is
 * called and reacts to button presses by changing GameStates, so navigation between them runs
 * through the global state machine rather than direct calls. Progress and coins are kept in
 * PlayerPrefs, and the showppopupflag field links the pay gate to its popup. The batsman screen
 * uses the one-shot selectBatsman flag to choose a default batsman on its first call only.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Fills the five rows under "SubChallanges4/BackGround/Objects" from the four Subchallenge_4
    /// string arrays, then hides the Lock overlay on rows whose sub-challenge is unlocked. Each
    /// array needs at least five entries, and each row needs ChallengeNo, Obj1, Obj2 and Obj3
    /// children that carry a TextMesh.
    /// </summary>
    void SubChallenges_Four_Window(int windowID)
    {
        // The Find result is cached, so the scene lookup runs only until it first succeeds.
        // GameObject.Find sees active objects only, so the panel must be active on that call.
        if (subChallange4Object == null)
            subChallange4Object = GameObject.Find("SubChallanges4/BackGround/Objects");

        for (int n = 0; n < 5; n++)
        {
            var Chall_No = (TextMesh)subChallange4Object.transform.GetChild(n).transform.Find("ChallengeNo").GetComponent(typeof(TextMesh));
            Chall_No.text = Subchallenge_4_ChallengeNo[n];

            var Obj_1 = (TextMesh)subChallange4Object.transform.GetChild(n).transform.Find("Obj1").GetComponent(typeof(TextMesh));
            Obj_1.text = Subchallenge_4_Challenge_Obj_1[n];

            var Obj_2 = (TextMesh)subChallange4Object.transform.GetChild(n).transform.Find("Obj2").GetComponent(typeof(TextMesh));
            Obj_2.text = Subchallenge_4_Challenge_Obj_2[n];

            var Obj_3 = (TextMesh)subChallange4Object.transform.GetChild(n).transform.Find("Obj3").GetComponent(typeof(TextMesh));
            Obj_3.text = Subchallenge_4_Challenge_Obj_3[n];
        }

        // Only rows 1 to 4 are checked here; row 0's Lock object is never changed by this method.
        if (SubChallenges_Unlock.SharedInstance.isUnLock(SUBCHALLENGE_FOUR.SUB_CHALLENGE_2))
            subChallange4Object.transform.GetChild(1).transform.Find("Lock").gameObject.SetActive(false);
        if (SubChallenges_Unlock.SharedInstance.isUnLock(SUBCHALLENGE_FOUR.SUB_CHALLENGE_3))
            subChallange4Object.transform.GetChild(2).transform.Find("Lock").gameObject.SetActive(false);
        if (SubChallenges_Unlock.SharedInstance.isUnLock(SUBCHALLENGE_FOUR.SUB_CHALLENGE_4))
            subChallange4Object.transform.GetChild(3).transform.Find("Lock").gameObject.SetActive(false);
        if (SubChallenges_Unlock.SharedInstance.isUnLock(SUBCHALLENGE_FOUR.SUB_CHALLENGE_5))
            subChallange4Object.transform.GetChild(4).transform.Find("Lock").gameObject.SetActive(false);
    }
    /// <summary>
    /// Coroutine run after a sub-challenge window is dismissed; the 0.2 second wait comes before
    /// any change is made. objectName must name an active scene object with at least one child,
    /// because the Find result is used without a null check.
    /// </summary>
    IEnumerator StopMultipleAction(string objectName)
    {
        yield return new WaitForSeconds(0.2f);
        GameObject.Find(objectName).transform.GetChild(0).gameObject.SetActive(false);
        // The quick-challenges flag is raised before the sub-screen flag is cleared, and the state
        // switch comes last.
        isShowQuickChallengesScreen = true;
        // Names not listed in the switch still hide the child and return to QUICK_CHALLANGES; they
        // simply clear no screen-specific flag.
        switch (objectName)
        {
            case "SubChallanges1":
                isShowSubChallengesScreen_1 = false;
                break;
            case "SubChallanges2":
                isShowSubChallengesScreen_2 = false;
                break;
            case "SubChallanges3":
                isShowSubChallengesScreen_3 = false;
                break;
            case "SubChallanges4":
                isShowSubChallengesScreen_4 = false;
                break;
        }
        isShowSubChallengesScreen_1 = false;
        GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES);
    }

    /// <summary>
    /// Uses the selected option's entry in Subchallenge_1_ChallengeNo as a PlayerPrefs key. A
    /// stored 1 goes straight to loading the challenge; any other value, including a missing key
    /// (read as 0), sends the player to the pay-or-clear screen.
    /// </summary>
    public void CheckCoinsForQuickChallenges()
    {
        if (PlayerPrefs.GetInt(Subchallenge_1_ChallengeNo[SwipeScrollableObjects2.currentSelectedOption]) == 1)
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES_LOAD);
        }
        else
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.COMPLETE_PREVIOUS_QUICK_CHALLANGES);
        }
    }

    /// <summary>
    /// Pay-or-clear gate for a locked quick challenge, drawn on each call. showppopupflag decides
    /// whether the Yes/No prompt or the insufficient-coins popup is shown, and it stays set across
    /// calls until the popup's OK clears it.
    /// </summary>
    public void Complete_Previous_Quick_Challenge()
    {
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);

        // The shadow panel behind the prompt is drawn only while the popup is not showing.
        if (!showppopupflag)
            gui.DrawTexture(110, 125, 750, 335, IMAGE_TYPE.TEX_TOUR_OVERSSHADOW);

        // Option 0 never shows the price prompt; it goes straight to the popup.
        if (SwipeScrollableObjects2.currentSelectedOption == 0)
        {
            showppopupflag = true;
        }
        else
        {
            if (!showppopupflag)
            {
                // This check and the write after payment use SubChallengeOneIcons as the
                // PlayerPrefs key, not the Subchallenge_1_ChallengeNo key that
                // CheckCoinsForQuickChallenges reads. If the key is already 1, the popup is shown
                // instead of the prompt.
                if (PlayerPrefs.GetInt(SubChallengeOneIcons[SwipeScrollableObjects2.currentSelectedOption]) == 1)
                {
                    showppopupflag = true;
                }
                else
                {

                    // The spaces in the sentence leave a gap where the price label below is drawn,
                    // at x 310 on the same line.
                    gui.Label(265, 225, 500, 150, "Pay               coins or clear previous challenge to proceed", 22, Color.white);
                    // Price tiers by option: 1 and 2 cost 1000, 3 to 8 cost 2000, and 9 to 14 cost
                    // 5000. For example, option 5 shows "2000". Options above 14 draw the sentence
                    // with no price.
                    switch (SwipeScrollableObjects2.currentSelectedOption)
                    {
                        case 1:
                        case 2:
                            gui.Label(310, 225, 60, 40, "1000", 22, Color.white);
                            break;
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            gui.Label(310, 225, 60, 40, "2000", 22, Color.white);
                            break;
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                            gui.Label(310, 225, 60, 40, "5000", 22, Color.white);
                            break;
                    }
                }
            }

        }

        // Yes repeats the same tiers using range checks. If the balance is too low it raises the
        // popup flag; otherwise it deducts the price, marks the option as bought in PlayerPrefs
        // and starts loading. For example, with 1500 coins on option 4 the price is 2000, so the
        // popup is shown and the balance stays 1500.
        if (!showppopupflag && gui.Button(275, 345, 152, 68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_ACTIVE))
        {
            if (SwipeScrollableObjects2.currentSelectedOption >= 1 && SwipeScrollableObjects2.currentSelectedOption < 3)
            {
                if (Total_Coins < 1000)
                {
                    showppopupflag = true;
                }
                else
                {
                    Total_Coins = Total_Coins - 1000;

                    PlayerPrefs.SetInt(SubChallengeOneIcons[SwipeScrollableObjects2.currentSelectedOption], 1);
                    GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES_LOAD);
                }
            }
            else if (SwipeScrollableObjects2.currentSelectedOption >= 3 && SwipeScrollableObjects2.currentSelectedOption < 9)
            {
                if (Total_Coins < 2000)
                {
                    showppopupflag = true;
                }
                else
                {
                    Total_Coins = Total_Coins - 2000;
                    PlayerPrefs.SetInt(SubChallengeOneIcons[SwipeScrollableObjects2.currentSelectedOption], 1);
                    GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES_LOAD);
                }
            }
            else if (SwipeScrollableObjects2.currentSelectedOption >= 9 && SwipeScrollableObjects2.currentSelectedOption < 15)
            {
                if (Total_Coins < 5000)
                {
                    showppopupflag = true;
                }
                else
                {
                    Total_Coins = Total_Coins - 5000;
                    PlayerPrefs.SetInt(SubChallengeOneIcons[SwipeScrollableObjects2.currentSelectedOption], 1);
                    GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES_LOAD);
                }
            }
            // The balance is written to "Initial_coin" on every Yes press, whether or not a
            // purchase happened, so PlayerPrefs always matches Total_Coins after a press.
            PlayerPrefs.SetInt("Initial_coin", Total_Coins);
        }
        // No returns to the first sub-challenge list without spending anything.
        if (!showppopupflag && gui.Button(545, 345, 152, 68, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.SUB_CHALLANGES_ONE);
        }

        // The popup is drawn last, so it appears over everything drawn above it on the same call.
        if (showppopupflag)
        {
            PopUp_Insufficient_Coins_Quick_Challenges();
        }

    }

    /// <summary>
    /// Modal telling the player they lack coins. OK leads to the store and clears showppopupflag,
    /// which lets the gate screen show its prompt again on a later visit.
    /// </summary>
    void PopUp_Insufficient_Coins_Quick_Challenges()
    {
        // The back-key flag is cleared on every call while the popup is up, so a back press cannot
        // act on any screen drawn with it.
        gui.isBackKeyPressed = false;
        gui.DrawTexture(0, 0, 960, 670, IMAGE_TYPE.TEX_PAUSE_MENU_BG);
        gui.Label(355, 270, 600, 150, "    Insufficient coins !\n\nBuy or Win more Coins !", 26, Color.white);

        if (gui.Button(400, 370, 151, 69, IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.STORE);
            showppopupflag = false;
        }


    }

    /// <summary>
    /// Static About page with a title, a notice text block, a link button that opens the
    /// privacy-policy page in the browser through Application.OpenURL, and a back button.
    /// </summary>
    void AboutUs()
    {

        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
        gui.DrawTexture(86, 128, 788, 367, IMAGE_TYPE.NEW_TEX_PAUSE_BG);
        gui.Label(233, 167, 495, 55, "T20 STARS 2017", 28, Color.white, TextAnchor.MiddleCenter);

        gui.Label(235, 215, 488, 245, "This game, concepts, artwork and all the assets are the property of Northwind Devices Ltd. and Contoso Mobile Games Pvt. Ltd. is licensed for development & distribution purposes. No part of the game may be copied, reverse engineered, reproduced and/or distributed without the prior written permission.", 22, Color.white, TextAnchor.MiddleCenter);

        // The link button's rectangle comes from the Pos and Scale fields rather than fixed
        // numbers, and it uses the same image for its normal and pressed looks.
        if (gui.Button(Pos.x, Pos.y, Scale.x, Scale.y, IMAGE_TYPE.H_LINK, IMAGE_TYPE.H_LINK))
        {
            Application.OpenURL("http://www.games.example/privacy-policy");
        }

        // The on-screen back arrow and the device back key do the same thing. Both flags are
        // cleared before going back to the main menu so the press is not handled again.
        if (gui.Button(19, 572, 96, 68, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL, IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE) || gui.isBackKeyPressed)
        {
            gui.isBackKeyPressed = false;
            isbackkey = false;
            GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
        }
    }
    /// <summary>
    /// Help page with batting and bowling tabs. Help_batting_Tab keeps the chosen tab between
    /// calls, and each tab shows an invisible button over the other tab to switch to it.
    /// </summary>
    public void help()
    {

        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
        gui.DrawTexture(422, 10, 114, 50, IMAGE_TYPE.NEW_TEX_HELP_TEXT);
        gui.DrawTexture(98, 62, 753, 77, IMAGE_TYPE.NEW_TEX_GROUP_STANDING_SELECTED_TEAM);
        // The batting-active and bowling-normal tab images are drawn first as the default look.
        // The bowling branch draws the opposite pair over them.
        gui.DrawTexture(224, 64, 222, 70, IMAGE_TYPE.BTN_TOSS_NEW_BATTING_ACTIVE);
        gui.DrawTexture(497, 64, 222, 70, IMAGE_TYPE.NEW_BTN_BOWLING_TAB_NORMAL);
        if (Help_batting_Tab)
        {
            if (gui.Button(524, 70, 222, 70, string.Empty, GUIStyle.none))
            {
                Help_batting_Tab = false;
            }
            gui.DrawTexture(94, 140, 767, 424, IMAGE_TYPE.NEW_TEX_HELP_BATTING_DETAILS);
        }
        else
        {
            if (gui.Button(216, 70, 222, 70, string.Empty, GUIStyle.none))
            {
                Help_batting_Tab = true;
            }
            gui.DrawTexture(224, 64, 222, 70, IMAGE_TYPE.BTN_TOSS_NEW_BATTING_NORMAL);
            gui.DrawTexture(497, 64, 222, 70, IMAGE_TYPE.NEW_BTN_BOWLING_TAB_ACTIVE);
            gui.DrawTexture(94, 140, 767, 424, IMAGE_TYPE.NEW_TEX_HELP_BOWLING_DETAILS);

        }


        if (gui.isBackKeyPressed || gui.Button(20, 572, 96, 68, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL, IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE))
        {
            // Back returns to whichever state opened Help, taken from GameStates.previousState, so
            // Help can be reached from more than one screen.
            GameStates.SetCurrent_State_TO(GameStates.previousState);
            gui.isBackKeyPressed = false;
            isbackkey = false;
        }

    }
    /// <summary>
    /// Batting order screen. When the opponent bats, the next batsman is picked at random and
    /// cannot be changed. When the player bats, the first available player is preselected and any
    /// available row can be tapped. Both sides list every batsman with their out status, runs and
    /// balls, highlight the chosen row, and show the innings totals.
    /// </summary>
    void BatsmanSelectScreen()
    {
        // Clearing the back-key flag on every call means a device back press is handled only
        // through isbackkey and BackKey_PopUp.
        gui.isBackKeyPressed = false;
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG_TOSS);
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.NEW_TEX_SELECTBATSMAN_SCREEN_BG);

        // A stored 0 for the DataPrefix-scoped "isPlayerBatting" key means the opponent is
        // batting.
        if (PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0)
        {
            gui.DrawTexture(298, 21, 363, 70, IMAGE_TYPE.NEW_TEX_BATSMAN_SELECT_TEXT_Opp);
            // The flag image is chosen by adding the team index to the first flag enum value, so
            // the flag enum entries must follow the same order as TEAMS.
            gui.DrawTexture(60, 52, 110, 135, IMAGE_TYPE.NEW_FLAG_INDIA_163x162 + opponentTeamIndex);
            gui.Label(165, 86, 360, 34, "" + TEAMS[opponentTeamIndex], 34, Color.white, TextAnchor.MiddleCenter);
            // Runs only on the first call after selectBatsman is set. It fills a list of available
            // opponents, picks one at random and stores that player's PlayerId in BatsManIndex.
            if (selectBatsman)
            {

                if (Player_Available == null)
                    Player_Available = new ArrayList();

                for (int n = 0; n < OpponentTeam.Count; n++)
                {
                    if (OpponentTeam[n].isAvailable)
                        Player_Available.Add(OpponentTeam[n]);
                }

                BatsManIndex = UnityEngine.Random.Range(0, Player_Available.Count);
                // PlayerId is then used both as the row position for the highlight and as the
                // index into OpponentTeam below.
                BatsManIndex = ((Player_Details)Player_Available[BatsManIndex]).PlayerId;
                BatsmanScript.SharedInstance.setBatsManDetailsObject();

                // Rows are 31 units apart. For example, PlayerId 3 gives a plate at y + 95, and
                // the strip drawn 27 below that sits at y + 122.
                BatsMan_Selected_plate_y = y + (BatsManIndex * 31) + 2;

                // During an over change the screen moves straight on to bowler selection once the
                // batsman is chosen.
                if (OverChange)
                {

                    GameStates.SetCurrent_State_TO(GAME_STATE.BOWLER_SELECT_SCREEN);
                }
                if (!isbackkey && gui.Button(843, 573, 96, 68, IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE))
                {
                    selectBatsman = true;
                    if (PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 1)
                    {
                        BatsmanScript.SharedInstance.setBatsManDetailsObject();
                    }

                    stopAllCoroutine = false;
                    StopAllCoroutines();
                    InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
                    GameStates.SetCurrent_State_TO(OverChange ? GAME_STATE.RESUME_MATCH : GAME_STATE.PLAY_MATCH);
                }
                // The flag is cleared and the list released here, so the random pick stays fixed
                // on later calls until selectBatsman is set again.
                selectBatsman = false;
                Player_Available.Clear();
                Player_Available = null;
            }



            for (int n = 0; n < OpponentTeam.Count; n++)
            {
                gui.DrawTexture(128, y + 15 + 14 + (n * 31), 740, 32, IMAGE_TYPE.NEW_TEX_SELECT_BATBOWL_COMMON_BG_LINE);
                gui.Label(173, y + 11 + 12 + 5 - 2 + (n * 31), 296, 43, OpponentTeam[n].Name + " (" + OpponentTeam[n].BatsmanTypeLabel + ")", 20, Color.white);
                // An out batsman shows how he was dismissed. A batsman who is not out but
                // unavailable is one already at the crease and is labelled "Not out".
                if (OpponentTeam[n].isOut)
                {
                    gui.Label(441, y + 18 - 12 + 4 - 2 + (n * 31) - 2, 175, 75, "" + OpponentTeam[n].outStatus, 22, Color.white, TextAnchor.MiddleCenter);
                }
                else if (!OpponentTeam[n].isAvailable)
                {
                    gui.Label(441, y + 18 - 12 + 4 - 2 + (n * 31) - 2, 175, 75, "Not out", 22, Color.white, TextAnchor.MiddleCenter);
                }
                // A batsman who has faced no balls and is not out shows "-" instead of a zero.
                if (OpponentTeam[n].BallsPlayed <= 0 && !OpponentTeam[n].isOut)
                {
                    gui.Label(588, y + 14 + 16 - 10 + 4 - 2 + (n * 31) - 2, 221, 43, (OpponentTeam[n].BatsmanRuns == 0) ? "-" : "" + OpponentTeam[n].BatsmanRuns, 22, Color.white, TextAnchor.MiddleCenter);
                    gui.Label(682, y + 14 + 16 - 10 + 4 - 2 + (n * 31) - 2, 221, 43, (OpponentTeam[n].BallsPlayed == 0) ? "-" : "" + OpponentTeam[n].BallsPlayed, 22, Color.white, TextAnchor.MiddleCenter);
                }
                else
                {
                    gui.Label(588, y + 14 + 16 - 10 + 4 - 2 + (n * 31) - 2, 221, 43, "" + OpponentTeam[n].BatsmanRuns, 22, Color.white, TextAnchor.MiddleCenter);
                    gui.Label(682, y + 14 + 16 - 10 + 4 - 2 + (n * 31) - 2, 221, 43, "" + OpponentTeam[n].BallsPlayed, 22, Color.white, TextAnchor.MiddleCenter);
                }
            }

            gui.DrawTexture(132, BatsMan_Selected_plate_y + 12 + 12 + 5 - 2, 522, 23, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_SELECT_PURPLE_STRIP);
            gui.DrawTexture(650, BatsMan_Selected_plate_y + 12 + 12 + 5 - 2, 209, 23, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_SELECT_SMALL_PURPLE_STRIP);

            gui.Label(171, BatsMan_Selected_plate_y + 8 + 8 + 9 - 2, 296, 43, OpponentTeam[BatsManIndex].Name + " (" + OpponentTeam[BatsManIndex].BatsmanTypeLabel + ") *", 20, Color.white);
            // The highlighted incoming batsman always shows 0 runs and 0 balls.
            gui.Label(693, BatsMan_Selected_plate_y + 8 + 8 + 10 - 2, 221, 43, "0", 20, Color.white);
            gui.Label(788, BatsMan_Selected_plate_y + 8 + 8 + 10 - 2, 221, 43, "0", 20, Color.white);

        }
        else
        {
            gui.DrawTexture(298, 21, 363, 70, IMAGE_TYPE.NEW_TEX_BATSMAN_SELECT_TEXT);

            // The first available player in team order becomes the default choice. The rows have
            // no +2 offset here, unlike the opponent side.
            if (selectBatsman)
            {
                if (Player_Available == null)
                    Player_Available = new ArrayList();

                for (int n = 0; n < PlayerTeam.Count; n++)
                {
                    if (PlayerTeam[n].isAvailable)
                        Player_Available.Add(PlayerTeam[n]);
                }

                BatsManIndex = ((Player_Details)Player_Available[0]).PlayerId;
                BatsMan_Selected_plate_y = y + (BatsManIndex * 31);
                selectBatsman = false;
                Player_Available.Clear();
                Player_Available = null;
            }

            gui.DrawTexture(60, 52, 110, 135, IMAGE_TYPE.NEW_FLAG_INDIA_163x162 + playerTeamIndex);
            gui.Label(165, 86, 360, 34, "" + TEAMS[playerTeamIndex], 34, Color.white, TextAnchor.MiddleCenter);

            for (int n = 0; n < PlayerTeam.Count; n++)
            {
                gui.DrawTexture(128, y + 15 + 14 + (n * 31), 740, 32, IMAGE_TYPE.NEW_TEX_SELECT_BATBOWL_COMMON_BG_LINE);
                gui.Label(173, y + 11 + 12 + 5 - 2 + (n * 31), 296, 43, PlayerTeam[n].Name + " (" + PlayerTeam[n].BatsmanTypeLabel + ")", 20, Color.white);
                if (PlayerTeam[n].isOut)
                {
                    gui.Label(441, y + 18 - 12 + 4 - 2 + (n * 31) - 2, 175, 75, "" + PlayerTeam[n].outStatus, 22, Color.white, TextAnchor.MiddleCenter);
                }
                else if (!PlayerTeam[n].isAvailable)
                {
                    gui.Label(441, y + 18 - 12 + 4 - 2 + (n * 31) - 2, 175, 75, "Not out", 22, Color.white, TextAnchor.MiddleCenter);
                }
                // Unlike the opponent side, the dashes are shown only for available batsmen, so a
                // not-out batsman at the crease shows his real figures.
                if (PlayerTeam[n].BallsPlayed <= 0 && !PlayerTeam[n].isOut && PlayerTeam[n].isAvailable)
                {
                    gui.Label(588, y + 14 + 16 - 10 + 4 - 2 + (n * 31) - 2, 221, 43, "-", 22, Color.white, TextAnchor.MiddleCenter);
                    gui.Label(682, y + 14 + 16 - 10 + 4 - 2 + (n * 31) - 2, 221, 43, "-", 22, Color.white, TextAnchor.MiddleCenter);
                }
                else
                {
                    gui.Label(588, y + 14 + 16 - 10 + 4 - 2 + (n * 31) - 2, 221, 43, "" + PlayerTeam[n].BatsmanRuns, 22, Color.white, TextAnchor.MiddleCenter);
                    gui.Label(682, y + 14 + 16 - 10 + 4 - 2 + (n * 31) - 2, 221, 43, "" + PlayerTeam[n].BallsPlayed, 22, Color.white, TextAnchor.MiddleCenter);
                }
                // Only available rows can be tapped, and not while the back popup is open. A tap
                // moves the highlight and sets BatsManIndex to the row position.
                if (PlayerTeam[n].isAvailable && !isbackkey && gui.Button(128, y + 15 + 13 + (n * 31) - 2, 740, 32, string.Empty, GUIStyle.none))
                {
                    BatsMan_Selected_plate_y = y + (n * 31);
                    BatsManIndex = n;
                }
            }
            gui.DrawTexture(132, BatsMan_Selected_plate_y + 12 + 12 + 5 - 2, 522, 23, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_SELECT_PURPLE_STRIP);
            gui.DrawTexture(650, BatsMan_Selected_plate_y + 12 + 12 + 5 - 2, 209, 23, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_SELECT_SMALL_PURPLE_STRIP);

            gui.Label(171, BatsMan_Selected_plate_y + 8 + 8 + 9 - 2, 296, 43, PlayerTeam[BatsManIndex].Name + " (" + PlayerTeam[BatsManIndex].BatsmanTypeLabel + ") *", 20, Color.white);
            gui.Label(693, BatsMan_Selected_plate_y + 8 + 8 + 10 - 2, 221, 43, "0", 20, Color.white);
            gui.Label(788, BatsMan_Selected_plate_y + 8 + 8 + 10 - 2, 221, 43, "0", 20, Color.white);
        }

        // Bottom bar with extras, overs and score. For example, 5 overs and 3 good balls of 20
        // show "5.3(20)", and 87 runs for 4 wickets show "87/4". Blank labels are drawn when no
        // in-game controller exists.
        if (InGamecontroller.SharedInstance != null)
        {
            gui.Label(265, 518, 400, 100, "" + InGamecontroller.SharedInstance.TotalGameExtras, 21, Color.white);
            gui.Label(550, 518, 400, 100, "" + InGamecontroller.SharedInstance.NoOfOversDone + "." + InGamecontroller.SharedInstance.goodBallCnt + "(" + InGamecontroller.SharedInstance.TotalOversToPlay + ")", 21, Color.white);
            gui.Label(722, 518, 400, 100, "" + InGamecontroller.SharedInstance.CurrentMatchRuns + "/" + InGamecontroller.SharedInstance.WicketCount, 21, Color.white);
        }
        else
        {
            gui.Label(265, 518, 400, 100, " ", 21, Color.white);
            gui.Label(550, 518, 400, 100, " ", 21, Color.white);
            gui.Label(722, 518, 400, 100, " ", 21, Color.white);
        }
        // Continue sets selectBatsman so that the next visit picks again. It refreshes the batsman
        // details only when the player is batting, stops this component's coroutines, puts the
        // pitch view up, and resumes or starts the match depending on OverChange.
        if (!isbackkey && gui.Button(843, 573, 96, 68, IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE))
        {
            selectBatsman = true;
            if (PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 1)
            {
                BatsmanScript.SharedInstance.setBatsManDetailsObject();

            }

            stopAllCoroutine = false;
            StopAllCoroutines();
            InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
            GameStates.SetCurrent_State_TO(OverChange ? GAME_STATE.RESUME_MATCH : GAME_STATE.PLAY_MATCH);
        }

        // The back popup is drawn last so it sits over the screen, and isbackkey blocks the
        // Continue button and row taps underneath it.
        if (isbackkey)
        {
            BackKey_PopUp();
        }
    }

}
