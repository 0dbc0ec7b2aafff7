/*
 * Runs the match-setup screens for quick matches and tournaments. The button handlers only store
 * indices: QM_GroundIndex, OverIndex and DifficultyIndex. OtherSelectionGameMode reads those
 * indices again on each call to show the highlighted choices. The next button and BattingOnly,
 * BowlingOnly and BatAndBowl write the chosen values to PlayerPrefs, move GameStates on, and in
 * the match-start methods load the InGame scene. The tournament methods (Tournament_PopUp,
 * SelectTeamTour, GroupsPointTable, Tour_Teams_Match) draw through gui and act on its button
 * results in the same call, sharing flags such as isPlayingTournament, Tournament_PopUp_Flag and
 * isbackkey.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour {
    /// <summary>
    /// Shows only the ground-selection panel and refreshes its contents. Copying QM_GroundIndex
    /// into GroundIndex here is what makes the ground picked by Ground_1..Ground_3 the one later
    /// saved.
    /// </summary>
    private void OtherSelectionGameMode() {
        CanvasTeam.SetActive(true);
        QM_TeamSelectPanel.SetActive(false);
        Tour_TeamSelectPanel.SetActive(false);
        QM_GroundSelection.SetActive(true);
        // GetInt returns 0 when TotalCoinsEarned has never been stored, so a new player sees 0.
        QM_GroundSelect_CoinText.text = PlayerPrefs.GetInt("TotalCoinsEarned").ToString();

        // Example: after Ground_2, QM_GroundIndex is 1, GroundIndex becomes 1 and the label shows
        // GROUNDTODISPLAY[1].
        GroundIndex = QM_GroundIndex;
        QM_GroundName.text = GROUNDTODISPLAY[GroundIndex].ToString();

        // Each case loads the ACTIVE texture for one option and NORMAL for the other three. For
        // example, OverIndex 2 highlights 10 overs. A value outside 0..3 matches no case and
        // leaves the textures as they were.
        switch (OverIndex) {
            case 0:
                Overs_3_Img.texture = Resources.Load("TEXTURES/3_OVERS_ACTIVE") as Texture;
                Overs_5_Img.texture = Resources.Load("TEXTURES/5_OVERS_NORMAL") as Texture;
                Overs_10_Img.texture = Resources.Load("TEXTURES/10_OVERS_NORMAL") as Texture;
                Overs_20_Img.texture = Resources.Load("TEXTURES/20_OVERS_NORMAL") as Texture;
                break;

            case 1:
                Overs_3_Img.texture = Resources.Load("TEXTURES/3_OVERS_NORMAL") as Texture;
                Overs_5_Img.texture = Resources.Load("TEXTURES/5_OVERS_ACTIVE") as Texture;
                Overs_10_Img.texture = Resources.Load("TEXTURES/10_OVERS_NORMAL") as Texture;
                Overs_20_Img.texture = Resources.Load("TEXTURES/20_OVERS_NORMAL") as Texture;
                break;

            case 2:
                Overs_3_Img.texture = Resources.Load("TEXTURES/3_OVERS_NORMAL") as Texture;
                Overs_5_Img.texture = Resources.Load("TEXTURES/5_OVERS_NORMAL") as Texture;
                Overs_10_Img.texture = Resources.Load("TEXTURES/10_OVERS_ACTIVE") as Texture;
                Overs_20_Img.texture = Resources.Load("TEXTURES/20_OVERS_NORMAL") as Texture;
                break;

            case 3:
                Overs_3_Img.texture = Resources.Load("TEXTURES/3_OVERS_NORMAL") as Texture;
                Overs_5_Img.texture = Resources.Load("TEXTURES/5_OVERS_NORMAL") as Texture;
                Overs_10_Img.texture = Resources.Load("TEXTURES/10_OVERS_NORMAL") as Texture;
                Overs_20_Img.texture = Resources.Load("TEXTURES/20_OVERS_ACTIVE") as Texture;
                break;
        }
        // Same scheme for difficulty over 0..2. Any other index leaves the three images unchanged.
        switch (DifficultyIndex) {
            case 0:
                Easy_Img.texture = Resources.Load("TEXTURES/DIFFICULTY_EASY_ACTIVE") as Texture;
                Medium_Img.texture = Resources.Load("TEXTURES/DIFFICULTY_MEDIUM_NORMAL") as Texture;
                Difficult_Img.texture = Resources.Load("TEXTURES/DIFFICULTY_HARD_NORMAL") as Texture;
                break;

            case 1:
                Easy_Img.texture = Resources.Load("TEXTURES/DIFFICULTY_EASY_NORMAL") as Texture;
                Medium_Img.texture = Resources.Load("TEXTURES/DIFFICULTY_MEDIUM_ACTIVE") as Texture;
                Difficult_Img.texture = Resources.Load("TEXTURES/DIFFICULTY_HARD_NORMAL") as Texture;
                break;

            case 2:
                Easy_Img.texture = Resources.Load("TEXTURES/DIFFICULTY_EASY_NORMAL") as Texture;
                Medium_Img.texture = Resources.Load("TEXTURES/DIFFICULTY_MEDIUM_NORMAL") as Texture;
                Difficult_Img.texture = Resources.Load("TEXTURES/DIFFICULTY_HARD_ACTIVE") as Texture;
                break;
        }
    }

    /// <summary>
    /// The ground buttons only store the index and play no sound. The displayed name changes when
    /// OtherSelectionGameMode next runs.
    /// </summary>
    public void Ground_1() {
        QM_GroundIndex = 0;
    }

    public void Ground_2() {
        QM_GroundIndex = 1;
    }

    public void Ground_3() {
        QM_GroundIndex = 2;
    }

    /// <summary>
    /// OverIndex 0..3 is the index later used into both overs and OversLimit, so those arrays must
    /// stay in this order: 3, 5, 10, 20.
    /// </summary>
    public void Overs_3_Button() {
        OverIndex = 0;

        MySound.playSound(SOUND_CLIP.BUTTON_CLICK, SharedInstance.transform);
    }

    public void Overs_5_Button() {
        OverIndex = 1;

        MySound.playSound(SOUND_CLIP.BUTTON_CLICK, SharedInstance.transform);
    }

    public void Overs_10_Button() {
        OverIndex = 2;

        MySound.playSound(SOUND_CLIP.BUTTON_CLICK, SharedInstance.transform);
    }

    public void Overs_20_Button() {
        OverIndex = 3;

        MySound.playSound(SOUND_CLIP.BUTTON_CLICK, SharedInstance.transform);
    }

    /// <summary>
    /// DifficultyIndex 0..2 is later saved to PlayerPrefs and used as the index into Difficulty for
    /// analytics.
    /// </summary>
    public void Difficulty_Easy_Button() {
        DifficultyIndex = 0;

        MySound.playSound(SOUND_CLIP.BUTTON_CLICK, SharedInstance.transform);
    }

    public void Difficulty_Medium_Button() {
        DifficultyIndex = 1;

        MySound.playSound(SOUND_CLIP.BUTTON_CLICK, SharedInstance.transform);
    }

    public void Difficulty_Hard_Button() {
        DifficultyIndex = 2;

        MySound.playSound(SOUND_CLIP.BUTTON_CLICK, SharedInstance.transform);
    }

    /// <summary>
    /// Returns to the quick-match team panel and SELECT_TEAM. Both back flags are cleared so the
    /// same back press is not acted on again by the next screen.
    /// </summary>
    public void QM_StadiumSelection_Back_Button() {
        MySound.playSound(SOUND_CLIP.BUTTON_CLICK, SharedInstance.transform);

        CanvasTeam.SetActive(true);
        QM_TeamSelectPanel.SetActive(true);
        Tour_TeamSelectPanel.SetActive(false);
        QM_GroundSelection.SetActive(false);
        GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM);

        gui.isBackKeyPressed = false;
        isbackkey = false;
    }

    /// <summary>
    /// Hides every selection panel and saves ground, overs and difficulty under unprefixed keys
    /// before entering PLAY_MODE. OverLimit is taken from OversLimit at the same OverIndex as the
    /// saved overs count.
    /// </summary>
    public void QM_StadiumSelection_Next_Button() {
        MySound.playSound(SOUND_CLIP.BUTTON_CLICK, SharedInstance.transform);

        CanvasTeam.SetActive(false);
        QM_TeamSelectPanel.SetActive(false);
        Tour_TeamSelectPanel.SetActive(false);
        QM_GroundSelection.SetActive(false);
        PlayerPrefs.SetInt("GroundIndex", GroundIndex);

        PlayerPrefs.SetInt("TotalOversToPlay", overs[OverIndex]);
        OverLimit = OversLimit[OverIndex];

        PlayerPrefs.SetInt("DifficultyIndex", DifficultyIndex);

        GameStates.SetCurrent_State_TO(GAME_STATE.PLAY_MODE);
    }

    /// <summary>
    /// Plain pass-through to _Weekly_Tournament_TotalRuns with no checks.
    /// </summary>
    public int Weekly_Tournament_TotalRuns {
        get { return _Weekly_Tournament_TotalRuns; }
        set {
            _Weekly_Tournament_TotalRuns = value;
        }
    }

    /// <summary>
    /// Sends a Match_Start event built from the current team, ground, overs and difficulty indices.
    /// It then saves the match under DataPrefix-keyed names and loads InGame. Each index must be in
    /// range for its array or the lookups throw before anything is saved.
    /// </summary>
    public void BattingOnly() {
        RGAnalyticsManager.SendEvent("Match_Start", "Quick_Match", "Batting_only", PlayerPrefs.GetInt("TotalQuickMatch").ToString(), TEAMS[playerTeamIndex].ToString(), TEAMS[opponentTeamIndex].ToString(), Ground_indian[GroundIndex].ToString(), overs[OverIndex].ToString(), Difficulty[DifficultyIndex], string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

        PlayerPrefs.SetInt(DataPrefix + "GroundIndex", GroundIndex);

        PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlay", overs[OverIndex]);
        OverLimit = OversLimit[OverIndex];

        // Difficulty is written without DataPrefix, so every prefix shares one stored difficulty.
        PlayerPrefs.SetInt("DifficultyIndex", DifficultyIndex);

        // The three mode flags are written together so that only isBattingOnly is 1 after this
        // call.
        PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 1);
        PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
        PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 0);

        // The player bats here. BowlingOnly writes 0, and BatAndBowl does not write this key,
        // keeping whatever value it had.
        PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", 1);

        PlayerPrefs.SetInt(DataPrefix + "playerTeamIndex", playerTeamIndex);
        PlayerPrefs.SetInt(DataPrefix + "opponentTeamIndex", opponentTeamIndex);

        // The state is switched and loading objects shown before LoadLevel, so the loading display
        // is up while the scene is requested.
        GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
        GUIManager.SharedInstance.ActiveLoadingObjects(true);
        LoadLevel("InGame");
    }

    /// <summary>
    /// Mirrors BattingOnly but sets isBowlingOnly and makes the player the fielding side.
    /// </summary>
    public void BowlingOnly() {
        RGAnalyticsManager.SendEvent("Match_Start", "Quick_Match", "Bowling_only", PlayerPrefs.GetInt("TotalQuickMatch").ToString(), TEAMS[playerTeamIndex].ToString(), TEAMS[opponentTeamIndex].ToString(), Ground_indian[GroundIndex].ToString(), overs[OverIndex].ToString(), Difficulty[DifficultyIndex], string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

        PlayerPrefs.SetInt(DataPrefix + "GroundIndex", GroundIndex);

        PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlay", overs[OverIndex]);
        OverLimit = OversLimit[OverIndex];

        PlayerPrefs.SetInt("DifficultyIndex", DifficultyIndex);

        PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
        PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 1);
        PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 0);

        PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", 0);

        PlayerPrefs.SetInt(DataPrefix + "playerTeamIndex", playerTeamIndex);
        PlayerPrefs.SetInt(DataPrefix + "opponentTeamIndex", opponentTeamIndex);

        GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
        GUIManager.SharedInstance.ActiveLoadingObjects(true);
        LoadLevel("InGame");
    }

    /// <summary>
    /// Same sequence as BattingOnly with isBattingBowling set. It does not decide who bats, so
    /// isPlayerBatting is left as previously stored.
    /// </summary>
    public void BatAndBowl() {
        RGAnalyticsManager.SendEvent("Match_Start", "Quick_Match", "Bat_n_Bowl", PlayerPrefs.GetInt("TotalQuickMatch").ToString(), TEAMS[playerTeamIndex].ToString(), TEAMS[opponentTeamIndex].ToString(), Ground_indian[GroundIndex].ToString(), overs[OverIndex].ToString(), Difficulty[DifficultyIndex], string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

        PlayerPrefs.SetInt(DataPrefix + "GroundIndex", GroundIndex);

        PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlay", overs[OverIndex]);
        OverLimit = OversLimit[OverIndex];

        PlayerPrefs.SetInt("DifficultyIndex", DifficultyIndex);
        PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
        PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
        PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 1);

        PlayerPrefs.SetInt(DataPrefix + "playerTeamIndex", playerTeamIndex);
        PlayerPrefs.SetInt(DataPrefix + "opponentTeamIndex", opponentTeamIndex);

        GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
        GUIManager.SharedInstance.ActiveLoadingObjects(true);
        LoadLevel("InGame");
        // With DataPrefix "T" a second Match_Start event is sent, tagged tournament, using the
        // tournament team indices instead of the quick-match ones.
        if (DataPrefix == "T")
            RGAnalyticsManager.SendEvent("Match_Start", "tournament", "Bat_n_Bowl", string.Empty, TEAMS[TournamentplayerTeamIndex].ToString(), TEAMS[TournamentOppenentTeamIndex].ToString(), Ground_indian[GroundIndex].ToString(), overs[OverIndex].ToString(), Difficulty[DifficultyIndex], string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
    }

    /// <summary>
    /// Draws the play-mode title and a back arrow. Back, by button or key, returns to
    /// GameStates.previousState.
    /// </summary>
    private void Playmode() {
        gui.DrawTexture(360f, 21f, 244f, 80f, IMAGE_TYPE.TEX_PLAYMODE_TEXT);
        gui.DrawTexture(305f, 133f, 356f, 48f, IMAGE_TYPE.TEX_PLAYMODE_PLAYSELECT_TEXT);

        if (gui.Button(19f, 572f, 96f, 68f, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL, IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE) || gui.isBackKeyPressed) {
            GameStates.SetCurrent_State_TO(GameStates.previousState);
            gui.isBackKeyPressed = false;
            isbackkey = false;
        }
    }

    /// <summary>
    /// Drives the match only while ShowingHandTutorial is 0 and an InGamecontroller exists. With
    /// the HUD showing, the pause button or back key opens PAUSE_MENU. Otherwise each call forces
    /// timeScale to 1 if it was 0 and advances the controller with UpdateState.
    /// </summary>
    private void InGame() {
        if (PlayerPrefs.GetInt("ShowingHandTutorial") == 0) {
            if (InGamecontroller.SharedInstance != null && InGamecontroller.SharedInstance.isDisplayHud) {
                if (gui.Button(860, 10f, 128f, 64f, IMAGE_TYPE.NEW_BTN_INGAME_PAUSE_NORMAL, IMAGE_TYPE.NEW_BTN_INGAME_PAUSE_ACTIVE) || gui.isBackKeyPressed) {
                    // Time is restarted before switching to the pause menu, so a frozen timeScale
                    // is not carried into PAUSE_MENU.
                    if (PlayerPrefs.GetInt("ShowingHandTutorial") == 0 && Time.timeScale == 0) {
                        Time.timeScale = 1;
                        Debug.Log("Here 7");
                    }

                    GameStates.SetCurrent_State_TO(GAME_STATE.PAUSE_MENU);
                    gui.isBackKeyPressed = false;
                    isbackkey = false;

                    // InGameMusic Reduce
                    InGamecontroller.SharedInstance.GetComponent<AudioSource>().volume = 0.25f;
                } else {
                    // Normal path without a pause press: unfreeze if needed, then let the
                    // controller update its own state.
                    if (InGamecontroller.SharedInstance != null) {
                        if (PlayerPrefs.GetInt("ShowingHandTutorial") == 0 && Time.timeScale == 0) {
                            Time.timeScale = 1;
                        }
                        InGamecontroller.SharedInstance.UpdateState();
                    }
                }
            } else {
                // HUD hidden: no pause button is drawn, but the controller still updates.
                if (InGamecontroller.SharedInstance != null) {
                    if (PlayerPrefs.GetInt("ShowingHandTutorial") == 0 && Time.timeScale == 0) {
                        Time.timeScale = 1;
                    }
                    InGamecontroller.SharedInstance.UpdateState();
                }
            }
        }

        // Marks the DataPrefix-scoped FistSaveData flag once. Later calls find it at 1 and write
        // nothing.
        if (PlayerPrefs.GetInt(DataPrefix + "FistSaveData") == 0) {
            PlayerPrefs.SetInt(DataPrefix + "FistSaveData", 1);
        }
    }

    /// <summary>
    /// Asks whether to keep the same team. Yes keeps the tournament and routes by round. No sends
    /// the player to tournament team selection. While isbackkey is set, both buttons are skipped
    /// and BackKey_PopUp is drawn instead.
    /// </summary>
    private void Tournament_PopUp() {
        gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.TEX_COMMON_BG);
        gui.DrawTexture(84f, 123f, 796f, 373f, IMAGE_TYPE.NEW_TEX_POPUP_COMMON_BG);
        gui.Label(240f, 225f, 479f, 250f, "Do you want to continue with same team?", 36, Color.white, TextAnchor.UpperCenter);

        if (!isbackkey && gui.Button(304, 369f, 159f, 80f, IMAGE_TYPE.NEW_BTN_YES_NORMAL, IMAGE_TYPE.NEW_BTN_YES_ACTIVE)) {
            isPlayingTournament = true;
            // 1 records that the team-select screen was skipped. GroupsPointTable reads this to
            // decide where its back button goes.
            PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 1);
            Tournament_PopUp_Flag = false;
            setTournamentParameters();

            // Rounds 0..2 are group matches and go to the points table. Round 3 (semifinal) and
            // later go straight to the teams screen.
            if (SharedInstance.playerTournamentRoundIndex < 3) {
                GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);
            } else {
                GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);
            }
        }

        if (!isbackkey && gui.Button(485, 369f, 159f, 80f, IMAGE_TYPE.NEW_BTN_NO_NORMAL, IMAGE_TYPE.NEW_BTN_NO_ACTIVE)) {
            isPlayingTournament = true;
            PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 0);
            Tournament_PopUp_Flag = false;

            GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM_TOUR);
        }

        if (isbackkey) {
            BackKey_PopUp();
        }
    }

    /// <summary>
    /// On each call the swipe list's current option becomes TournamentplayerTeamIndex, so the shown
    /// name tracks the swipe before any button is pressed.
    /// </summary>
    private void SelectTeamTour() {
        TournamentSelection.SetActive(true);
        CanvasHolder.SetActive(true);
        TournamentplayerTeamIndex = SwipeScrollableObjects_Tour.currentSelectedOption;
        TounamentTeamName.text = TEAMS[TournamentplayerTeamIndex] + "";

        if (gui.Button(19f, 572f, 96f, 68f, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL, IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE) || gui.isBackKeyPressed) {
            gui.isBackKeyPressed = false;
            isbackkey = false;
            isPlayingTournament = false;
            // Back abandons the tournament: state is reset, the menu is shown, the canvases are
            // hidden and the swipe control is reset.
            resetTournament();
            GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);

            TournamentSelection.SetActive(false);
            CanvasHolder.SetActive(false);
            SwipeControl5.SharedInstance.ResetValues();
        }

        if (gui.Button(847, 572f, 96f, 68f, IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE)) {
            Debug.LogError("asdasdasd");
            resetTournament();
            isPlayingTournament = true;
            // This flag enables the back button on the group points table for a tournament started
            // from here.
            SwitchFromSelectTeamToGroupStanding = true;
            // When JUMP_TO_SEMIFINAL is unlocked, setJumpToSemiFinal_From_Menu runs before
            // setTournamentParameters so the parameters are built for the later round. Play then
            // goes straight to the teams screen, skipping the group table.
            if (Store.SharedInstance.isUnLock(STORE.JUMP_TO_SEMIFINAL)) {
                setJumpToSemiFinal_From_Menu();
                setTournamentParameters();
                GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);
            } else {
                setTournamentParameters();
                GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);
            }

            TournamentSelection.SetActive(false);
            CanvasHolder.SetActive(false);
            SwipeControl5.SharedInstance.ResetValues();
        }
    }

    /// <summary>
    /// Zeroes the 5×4 table in memory only. Nothing reaches PlayerPrefs until saveGroupTable runs.
    /// </summary>
    private void ResetGroupsPointTable() {
        for (int i = 0; i < 5; i++) {
            for (int j = 0; j < 4; j++) {
                GroupTable[i, j] = 0;
            }
        }
    }

    /// <summary>
    /// Each cell gets its own key from its row and column, for example i=2, j=3 gives
    /// "GroupTable23". Single-digit bounds keep every key distinct.
    /// </summary>
    private void saveGroupTable() {
        for (int i = 0; i < 5; i++) {
            for (int j = 0; j < 4; j++) {
                string key = "GroupTable" + i + "" + j + "";
                PlayerPrefs.SetInt(key, GroupTable[i, j]);
            }
        }
    }

    /// <summary>
    /// Reverse of saveGroupTable. Cells never saved read back as 0.
    /// </summary>
    private void getGroupTableData() {
        for (int i = 0; i < 5; i++) {
            for (int j = 0; j < 4; j++) {
                string key = "GroupTable" + i + "" + j + "";
                GroupTable[i, j] = PlayerPrefs.GetInt(key);
            }
        }
    }

    /// <summary>
    /// Draws the group standings with the player's row highlighted at y = 118 + y1 + 31 ×
    /// playerTeamGroupIndex, then the popup and navigation buttons.
    /// </summary>
    private void GroupsPointTable() {

        gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.TEX_COMMON_BG);
        gui.DrawTexture(30f, 12f, 897f, 314f, IMAGE_TYPE.NEW_TEX_GROUP_STANDING_BG);
        if (isPlayerInGroupA) {
            gui.DrawTexture(386f, 102f, 188f, 26f, IMAGE_TYPE.NEW_TEX_GROUP_STANDING_SUPGROUP_1);
            gui.DrawTexture(132, 118 + y1 + 31 * playerTeamGroupIndex, 258, 24f, IMAGE_TYPE.NEW_TEX_GROUP_STANDING_SELECTED_TEAM);

            for (int i = 0; i < 4; i++) {
                gui.Label(164, 118 + y1 + 31 * i, 258f, 24f, "" + Group_A[i], 22, Color.white, TextAnchor.MiddleLeft);
            }

            // The player's team name is drawn again after the highlight so it stays on top of it.
            gui.Label(164, 118 + y1 + 31 * playerTeamGroupIndex, 258f, 24f, "" + Group_A[playerTeamGroupIndex], 22, Color.white, TextAnchor.MiddleLeft);
        } else {
            gui.DrawTexture(386f, 102f, 188f, 26f, IMAGE_TYPE.NEW_TEX_GROUP_STANDING_SUPGROUP_2);
            gui.DrawTexture(132, 118 + y1 + 31 * playerTeamGroupIndex, 258, 24f, IMAGE_TYPE.NEW_TEX_GROUP_STANDING_SELECTED_TEAM);

            for (int j = 0; j < 4; j++) {
                // The offset works out to the same rows as group A: -37 + 31 × (j + 5) = 118 +
                // 31j. For example, j=0 gives 118.
                gui.Label(164, -37 + y1 + 31 * (j + 5), 258f, 24f, "" + Group_B[j], 22, Color.white, TextAnchor.MiddleLeft);
            }

            // 113 + 31 × index + 5 equals 118 + 31 × index, the highlighted row.
            gui.Label(164, 113 + y1 + 31 * playerTeamGroupIndex + 5, 258f, 24f, "" + Group_B[playerTeamGroupIndex], 22, Color.white, TextAnchor.MiddleLeft);
        }

        // Draws rows 0..3 of GroupTable in a 4×4 grid, 114 apart across and 32 down. For example,
        // column 3 sits at x = 798.
        for (int i = 0; i < 4; i++) {
            for (int j = 0; j < 4; j++) {
                gui.Label(456 + j * 114, 170 + i * 32, 118f, 50f, "" + GroupTable[i, j], 24, Color.white);
            }
        }

        // The popup is drawn after the table so it overlays it. While Tournament_PopUp_Flag is
        // set, the continue button below is not drawn.
        if (Tournament_PopUp_Flag) {
            Tournament_PopUp();
        }

        if (SwitchFromSelectTeamToGroupStanding) {
            if (!Tournament_PopUp_Flag && gui.Button(19f, 572f, 96f, 68f, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL, IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE) || gui.isBackKeyPressed) {
                gui.isBackKeyPressed = false;
                isbackkey = false;
                isPlayingTournament = false;
                // 0 means the player came through team selection, so back returns there. Otherwise
                // it leaves the tournament and loads the MainMenu scene.
                if (PlayerPrefs.GetInt("ShowTournamentTeamSelectScreen") == 0) {
                    GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM_TOUR);
                } else {
                    GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
                    Application.LoadLevel("MainMenu");
                }
            }
        }

        // Continue sets bat-and-bowl under unprefixed keys, copies the tournament teams into the
        // match team indices and refreshes PlayerTeam and OpponentTeam before showing the teams
        // screen.
        if (!Tournament_PopUp_Flag && gui.Button(847, 572f, 96f, 68f, IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE)) {
            isPlayingTournament = true;
            PlayerPrefs.SetInt("isBattingOnly", 0);
            PlayerPrefs.SetInt("isBowlingOnly", 0);
            PlayerPrefs.SetInt("isBattingBowling", 1);
            playerTeamIndex = TournamentplayerTeamIndex;
            opponentTeamIndex = TournamentOppenentTeamIndex;
            PlayerTeam = GetTeamInfo(playerTeamIndex);
            OpponentTeam = GetTeamInfo(opponentTeamIndex);

            GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);
        }
    }

    /// <summary>
    /// Shows both tournament teams with a heading chosen by round: below 3 is group match, 3 is
    /// semifinal, higher is final.
    /// </summary>
    private void Tour_Teams_Match() {
        gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.TEX_COMMON_BG);
        gui.DrawTexture(75f, 50f, 805f, 443f, IMAGE_TYPE.NEW_TEX_QUICK_MATCH_TEAMSELECTION_BG);

        if (playerTournamentRoundIndex < 3)
            gui.DrawTexture(321f, 34f, 301f, 70f, IMAGE_TYPE.NEW_TEX_GROUPMATCH_TEXT);
        else if (playerTournamentRoundIndex == 3)
            gui.DrawTexture(352f, 34f, 238f, 65f, IMAGE_TYPE.NEW_TEX_SEMIFINAL_TEXT);
        else
            gui.DrawTexture(409f, 49f, 124f, 36f, IMAGE_TYPE.NEW_TEX_FINAL_TEXT);

        gui.Label(155f, 137f, 353f, 47f, "YOUR TEAM", 36, Color.white, TextAnchor.MiddleLeft);
        gui.Label(78f, 444, 353f, 47f, "" + TEAMS[TournamentplayerTeamIndex], 36, Color.white, TextAnchor.MiddleCenter);
        // The flag image is the enum value TournamentplayerTeamIndex steps after
        // NEW_FLAG_INDIA_163x162, so the flag entries must follow TEAMS order.
        gui.DrawTexture(182f, 228f, 150f, 181f, IMAGE_TYPE.NEW_FLAG_INDIA_163x162 + TournamentplayerTeamIndex);
        gui.Label(574f, 137f, 353f, 47f, "OPPONENT TEAM", 36, Color.white, TextAnchor.MiddleLeft);
        gui.Label(539, 444f, 353f, 47f, "" + TEAMS[TournamentOppenentTeamIndex], 36, Color.white, TextAnchor.MiddleCenter);
        gui.DrawTexture(632f, 228f, 150f, 181f, IMAGE_TYPE.NEW_FLAG_INDIA_163x162 + TournamentOppenentTeamIndex);

        // Back is offered only in group rounds. After setTournamentParameters the round is checked
        // again, and if it is now 3 or more the player is sent to MainMenu instead of the table.
        if (playerTournamentRoundIndex < 3) {
            if (gui.Button(19f, 572f, 96f, 68f, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL, IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE) || gui.isBackKeyPressed) {
                gui.isBackKeyPressed = false;
                isbackkey = false;
                isPlayingTournament = false;
                setTournamentParameters();
                if (SharedInstance.playerTournamentRoundIndex < 3) {
                    GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);
                } else {
                    GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
                    Application.LoadLevel("MainMenu");
                }
            }
        }

        // Continue prepares the same bat-and-bowl setup as the group table, rebuilds the
        // tournament parameters and moves to OTHER_SELECTIONTOUR for overs and difficulty.
        if (gui.Button(847f, 572f, 96f, 68f, IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE)) {
            isPlayingTournament = true;
            PlayerPrefs.SetInt("isBattingOnly", 0);
            PlayerPrefs.SetInt("isBowlingOnly", 0);
            PlayerPrefs.SetInt("isBattingBowling", 1);
            playerTeamIndex = TournamentplayerTeamIndex;
            opponentTeamIndex = TournamentOppenentTeamIndex;
            PlayerTeam = GetTeamInfo(playerTeamIndex);
            OpponentTeam = GetTeamInfo(opponentTeamIndex);

            setTournamentParameters();

            GameStates.SetCurrent_State_TO(GAME_STATE.OTHER_SELECTIONTOUR);
        }

        // The popup is drawn last here, so it appears over the team display and the buttons.
        if (Tournament_PopUp_Flag) {
            Tournament_PopUp();
        }
    }
}
