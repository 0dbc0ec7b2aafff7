using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Security.Cryptography;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    public void RegisterGameStates()
    {
        GameStates.RegisterStates(GAME_STATE.LOADING, Loading);
        GameStates.RegisterStates(GAME_STATE.SOUND_ONOFF, SoundOnOff);
        GameStates.RegisterStates(GAME_STATE.MAIN_MENU, MainMenu);
        GameStates.RegisterStates(GAME_STATE.SELECT_TEAM, SelectTeam);
        GameStates.RegisterStates(GAME_STATE.OTHER_SELECTION, OtherSelectionGameMode);
        GameStates.RegisterStates(GAME_STATE.PLAY_MODE, Playmode);
        GameStates.RegisterStates(GAME_STATE.ABOUT_US,AboutUs);
        GameStates.RegisterStates(GAME_STATE.HELP, help);
        GameStates.RegisterStates(GAME_STATE.INGAME, InGame);
        GameStates.RegisterStates(GAME_STATE.PAUSE_MENU, PauseMenu);
        GameStates.RegisterStates(GAME_STATE.SCORE_BOARD, ScoreBoard);
        GameStates.RegisterStates(GAME_STATE.STORE, store);
        GameStates.RegisterStates(GAME_STATE.STORE_AND_AD, store_And_Add);
        GameStates.RegisterStates(GAME_STATE.ACHIEVEMENTS, Achievements);
        GameStates.RegisterStates(GAME_STATE.SELECT_TEAM_TOUR, SelectTeamTour);
        GameStates.RegisterStates(GAME_STATE.GROUP_POINTS_TABLE, GroupsPointTable);
        GameStates.RegisterStates(GAME_STATE.OTHER_SELECTIONTOUR, OtherSelectionTour);
        GameStates.RegisterStates(GAME_STATE.INNINGS_END, InningsEnd);
        GameStates.RegisterStates(GAME_STATE.PAUSE_TO_MAIN_MENU, Pause_Main_Menu);
        GameStates.RegisterStates(GAME_STATE.GAME_DECISION, GameDecision);
        GameStates.RegisterStates(GAME_STATE.START_BATSMAN_SELECT_SCREEN, StartBatsmanSelectScreen);
        GameStates.RegisterStates(GAME_STATE.BATSMAN_SELECT_SCREEN, BatsmanSelectScreen);
        GameStates.RegisterStates(GAME_STATE.BOWLER_SELECT_SCREEN, BowlerSelectScreen);
        GameStates.RegisterStates(GAME_STATE.POPUP_CONFIRMATION, PopUp_Confirmation);
        GameStates.RegisterStates(GAME_STATE.POPUP_SUCCESS, PopUP_Success);
        GameStates.RegisterStates(GAME_STATE.TOUR_TEAMS_MATCH, Tour_Teams_Match);
        GameStates.RegisterStates(GAME_STATE.SETTINGS, settings);
        GameStates.RegisterStates(GAME_STATE.DAILY_BONUS, DailyBonus);
        GameStates.RegisterStates(GAME_STATE.GAMEDATASAVE_POPUP, GameDataSave_Popup);
        GameStates.RegisterStates(GAME_STATE.MINIGAMES, MiniGames);
        GameStates.RegisterStates(GAME_STATE.INSUFFICIENT_COINS_POPUP, InsufficientCoinsPopUp);
        GameStates.RegisterStates(GAME_STATE.QUICK_CHALLANGES, QuickChallenges);
        GameStates.RegisterStates(GAME_STATE.SUB_CHALLANGES_ONE, SubChallenges_One);
        GameStates.RegisterStates(GAME_STATE.SUB_CHALLANGES_TWO, SubChallenges_Two);
        GameStates.RegisterStates(GAME_STATE.SUB_CHALLANGES_THREE, SubChallenges_Three);
        GameStates.RegisterStates(GAME_STATE.SUB_CHALLANGES_FOUR, SubChallenges_Four);
        GameStates.RegisterStates(GAME_STATE.QUICK_CHALLANGES_LOAD, Quick_Challenge_Mode);
        GameStates.RegisterStates(GAME_STATE.SPIN_TO_WIN, Spin_To_Win);
        GameStates.RegisterStates(GAME_STATE.NONE,None);
        GameStates.RegisterStates(GAME_STATE.GPGS, GPGSScreen);
        GameStates.RegisterStates(GAME_STATE.LEGAL_AGREEMENT, LegalAgreementScreen);
        GameStates.RegisterStates(GAME_STATE.FACEBOOK_CONTEST, Facebook_Contest);
        GameStates.RegisterStates(GAME_STATE.GAMECENTER, Gamecenter);
        GameStates.RegisterStates(GAME_STATE.REWARDED_VIDEO_GRATIFICATION, PopUp_Video_Success);
    }

    void X_Logo_Screen()
	{
	}
	void Tribute_Screen(){
	}
	void TermsCon() {
	}

    void Quick_Challenge_Mode() {
        DataPrefix = "QC";
        GroundIndex = UnityEngine.Random.Range(0, 3);
        OverIndex = 0;

        if (Group_A.Contains(TEAMS[TournamentplayerTeamIndex]))
        {
            isPlayerInGroupA = true;
            PlayerPrefs.SetInt("isPlayerInGroupA", 0);
            playerTeamGroupIndex = Group_A.IndexOf(TEAMS[TournamentplayerTeamIndex]);
        }
        else
        {
            isPlayerInGroupA = false;
            PlayerPrefs.SetInt("isPlayerInGroupA", 1);
            playerTeamGroupIndex = Group_B.IndexOf(TEAMS[TournamentplayerTeamIndex]);
        }
        TournamentOppenentTeamIndex = GetTournamentOpponentTeam((string)TEAMS[TournamentplayerTeamIndex]);

        playerTeamIndex = TournamentplayerTeamIndex;
        opponentTeamIndex = TournamentOppenentTeamIndex;

        PlayerTeam = GetTeamInfo(playerTeamIndex);
        OpponentTeam = GetTeamInfo(opponentTeamIndex);

        isFunMode = false;
        isPlayingTournament = false;
        isPlayingQuickChallenges = true;

        PlayerPrefs.SetInt("QCisBattingOnly", 1);
        PlayerPrefs.SetInt("QCisBowlingOnly", 0);
        PlayerPrefs.SetInt("QCisBattingBowling", 0);
        PlayerPrefs.SetInt("QCisPlayerBatting", 1);

        PlayerPrefs.SetInt(DataPrefix + "GroundIndex", GroundIndex);

        PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlay", overs[OverIndex]);
        OverLimit = OversLimit[OverIndex];

        primaryCoins = 0;
        secondary1Coins = 0;
        secondary2Coins = 0;
        IngameFlag = false;

        PlayerPrefs.SetInt("QCTotal_PowerUp",QC_Total_PowerUp);
        QC_Total_PowerUp = PlayerPrefs.GetInt("QCTotal_PowerUp");

        GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
        LoadLevel("InGame");
        }

    void Quick_Challenge_CoinsDeduction()
    {
        switch (SwipeScrollableObjects2.currentSelectedOption)
        {
            case 0:
                {
                    Total_Coins = Total_Coins - 500;
                }
                break;
            case 1:
                {
                    Total_Coins = Total_Coins - 500;
                }
                break;
            case 2:
                {
                    Total_Coins = Total_Coins - 500;
                }
                break;
            case 3:
                {
                    Total_Coins = Total_Coins - 1000;
                }
                break;
            case 4:
                {
                    Total_Coins = Total_Coins - 1000;
                   
                }
                break;
            case 5:
                {
                    Total_Coins = Total_Coins - 1000;
                }
                break;
            case 6:
                {
                    Total_Coins = Total_Coins - 1000;
                }
                break;
            case 7:
                {
                    Total_Coins = Total_Coins - 1000;
                }
                break;
            case 8:
                {
                    Total_Coins = Total_Coins - 1000;
                }
                break;
            case 9:
                {
                    Total_Coins = Total_Coins - 2500;
                }
                break;
            case 10:
                {
                    Total_Coins = Total_Coins - 2500;
                }
                break;
            case 11:
                {
                    Total_Coins = Total_Coins - 2500;
                }
                break;
            case 12:
                {
                    Total_Coins = Total_Coins - 2500;
                }
                break;
            case 13:
                {
                    Total_Coins = Total_Coins - 2500;
                }
                break;
            case 14:
                {
                    Total_Coins = Total_Coins - 2500;
                }
                break;
        }
        PlayerPrefs.SetInt("Initial_coin", Total_Coins);
        Total_Coins = PlayerPrefs.GetInt("Initial_coin");
    }

	void Logo_Screen() {
	}

	void Loading() {
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_BG_LOADING);
        
		if(Time.time - StartTime >= 5f)
		{
			StartTime = Time.time;
			GameStates.SetCurrent_State_TO(GAME_STATE.SOUND_ONOFF);
		}
	}

    public void ChangeGoTomainMenu()
    {
    }

	void SoundOnOff() {
		if (gui.Button(450, 70, 50, 30, IMAGE_TYPE.BTN_PLAY_NORMAL, IMAGE_TYPE.BTN_PLAY_ACTIVE,transform))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.SPLASH_SCREEN);
		}
		if (gui.Button(570, 70, 50, 30, "On"))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.SPLASH_SCREEN);
		}
	}

    public void SaveInGameData()
    {
        Total_Runs = PlayerPrefs.GetInt("Total_Runs");
        PlayerPrefs.SetInt("Initial_coin", Total_Coins);
        PlayerPrefs.SetInt("Total_PowerUp", Total_PowerUp);
        PlayerPrefs.SetInt("Total_Runs", Total_Runs);

        GPGSManager.Instance.PostScore("RUNS_LEADERBOARD_ID", Total_Runs);
        //SaveData
        SaveData();
    }

	void LoadLevel(string LevelName)
	{
        try
        {
            if (Camera.main != null)
            {
                MySound.StopSound(SOUND_CLIP.MAIN_MENU, Camera.main.transform);
            }
        }
        catch (Exception)
        {

        }

		isLoading =true;

        PlayerPrefs.SetString("DataPrefix", DataPrefix);

        OnApplicationQuit();
        OnApplicationKill();

        if (LevelName == "InGame")
        {
            switch (GroundIndex)
            {
                case 0:
                    StartCoroutine(WaitForLoadingScreen("BritOval"));
                    break;
                case 1:
                    StartCoroutine(WaitForLoadingScreen("Swalec"));
                    break;
                case 2:
                    StartCoroutine(WaitForLoadingScreen("EdgBaston"));
                    break;
            }
        }
        else
        {
            Application.LoadLevel(LevelName);
        }
	}

    IEnumerator WaitForLoadingScreen(string LevelName)
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(LevelName); 
    }

    void setFunModeParameters()
    {
        isFunMode = true;
        isBackview = true;
        showstartfunmodeinfo = true;

        playerTeamIndex = 0;
        opponentTeamIndex = 1;

        isBattingOnly = true;
        OverIndex = 0;

        PlayerPrefs.SetInt(DataPrefix + "playerTeamIndex", playerTeamIndex);
        PlayerPrefs.SetInt(DataPrefix + "opponentTeamIndex", opponentTeamIndex);

        GroundIndex = 2;

        PlayerTeam = GetTeamInfo(playerTeamIndex);
        OpponentTeam = GetTeamInfo(opponentTeamIndex);

        PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", isBattingOnly ? 1 : 0);
        PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly",  0);
        PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 0);

        PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", 1);


        PlayerPrefs.SetInt(DataPrefix + "GroundIndex", GroundIndex);
        PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlay", overs[OverIndex]);
        OverLimit = OversLimit[OverIndex];
        PlayerPrefs.SetInt("DifficultyIndex", DifficultyIndex);
       
      
        GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
        LoadLevel("FunGame");
    }

    public void QuickMatchButton()
    {
        DataPrefix = "Q";
        isPlayingQuickChallenges = false;

        RGAnalyticsManager.SendEvent("Home_Menu", "Quick_Match", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

        if (PlayerPrefs.GetInt(DataPrefix + "isShowGameSaveDataPopup") == 1 && PlayerPrefs.GetInt(DataPrefix + "FistSaveData") == 1)
        {
            PlayerPrefs.SetInt("QuickMatchSelected", 1);
            GameStates.SetCurrent_State_TO(GAME_STATE.GAMEDATASAVE_POPUP);
        }
        else
        {
            isInsufficientBal2 = false;
            IngameFlag = false;
            isFunMode = false;
            isVunglePlayedForFreeCoins = false;
            isPlayingTournament = false;
            isgatchGame = false;
            if(Total_Coins >= 0)
            {
                QM_SetDifferentTeam();
                GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM);
                playerTeamIndex = PlayerPrefs.GetInt("playerTeamIndex");
            }
            else
            {
                if(PlateOffset <= 0)
                {
                    isInsufficientBal = true;
                }
                isInsufficientBal1 = false;
                isInsufficientBal2 = false;
            }
        }
    }

    public void Tournament()
    {
        DataPrefix = "T";

        isPlayingQuickChallenges = false;
        isPlayingTournament = true;
        RGAnalyticsManager.SendEvent("Home_Menu", "Tournament", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        if (PlayerPrefs.GetInt(DataPrefix + "isShowGameSaveDataPopup") == 1 && PlayerPrefs.GetInt(DataPrefix + "FistSaveData") == 1)
        {
            PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
        }
        PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
        PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 1);
        if (PlayerPrefs.GetInt(DataPrefix + "isShowGameSaveDataPopup") == 1 && PlayerPrefs.GetInt(DataPrefix + "FistSaveData") == 1)
        {
            PlayerPrefs.SetInt("TournamentSelected", 1);
            GameStates.SetCurrent_State_TO(GAME_STATE.GAMEDATASAVE_POPUP);
        }
        else if (PlayerPrefs.GetInt("ShowTournamentTeamSelectScreen", 0) == 0)
        {
            Tournament_PopUp_Flag = false;
            GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM_TOUR);
        }
        else
        {
            if (Store.SharedInstance.isUnLock(STORE.JUMP_TO_SEMIFINAL))
            {
                setJumpToSemiFinal_From_Menu();
            }
            setTournamentParameters();
            Tournament_PopUp_Flag = true;
            if (GameManager.SharedInstance.playerTournamentRoundIndex < 3)
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);
            }
            else
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);
            }
        }
    }
    public void Challenges()
    {
        DataPrefix = "QC";
        isgatchGame = false;

        isPlayingQuickChallenges = true;
        isShowQuickChallengesScreen = true;
        GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES);

        RGAnalyticsManager.SendEvent("Home_Menu", "challenge", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
    }

	public float Difference()
	{
		float remaining=0;

        float waitingTime = PlayerPrefs.GetInt("WaitingTime");

        float secondsToday = (System.DateTime.Now.Hour * 3600)+(System.DateTime.Now.Minute * 60) + System.DateTime.Now.Second;
        remaining = waitingTime - secondsToday;

        if (remaining < 0)
            remaining = 0;

        return remaining;
	}
    public void MiniGame()
    {
        gui.isBackKeyPressed = false;
        isbackkey = false;
        PlayerPrefs.SetInt("totalBalls", 1);
        GameStates.SetCurrent_State_TO(GAME_STATE.NONE);
        isLoading =true;
        RGAnalyticsManager.SendEvent("Home_Menu", "minigames", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        Invoke("LoadMiniGame", (1.5f)); 
    }
    void LoadMiniGame()
    {
        Application.LoadLevel("MINI_GAME_GECHA");
    }

    void MainMenu()
    {
        SetGameLevel();
        if (IGameLoading._loadingmanager != null) { IGameLoading._loadingmanager.SetLoader(false); }
        Store.newAlertCount = PlayerPrefs.GetInt("NewAlertCount", 0);
        if (Camera.main != null) { MySound.playSound(SOUND_CLIP.MAIN_MENU, Camera.main.transform, true); }
        if(Time.timeScale == 0) { Time.timeScale = 1.0f; }
        isLoading =false;
        gui.DrawTexture(794, 20, 140, 47, IMAGE_TYPE.TEX_MENU_COINS_BG);
        gui.Label(846, 25, 105, 28, "" + PlayerPrefs.GetInt("TotalCoinsEarned"), 22, Color.white, TextAnchor.MiddleLeft);

       if (gui.Button(555, 5, 201, 68, IMAGE_TYPE.BTN_FREECOINS_NORMAL, IMAGE_TYPE.BTN_FREECOINS_ACTIVE, false,null,string.Empty) && addCounter == 0)
       {
           RGAnalyticsManager.SendEvent("Home_Menu", "Free Coins", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
           PlayerPrefs.SetInt("FromGacha", 0);
           if (Application.internetReachability != NetworkReachability.NotReachable)
           {
				RGAdSupportManager.ShowVideoRewardAd("Free_Coins", null);
				addCounter = 1;
           }
           else
           {
               #if UNITY_ANDROID
               UnityAndroidExtras.instance.makeToast("No Internet Connection", 2);
               #endif
           }
       }
        if (isOptionClick)
        {

			gui.BeginGroup(33 , 0, 501, 548,string.Empty);
			gui.BeginGroup(0, 640 - PlateOffset, 80, 501,string.Empty);
            gui.DrawTexture(0, 0, 77, 536, IMAGE_TYPE.TEX_MENU_OPTION_BG);

			if (gui.Button(5, 62, 75, 75, IMAGE_TYPE.BTN_MENU_FB_NORMAL, IMAGE_TYPE.BTN_MENU_FB_ACTIVE,false,null,string.Empty))
            {
					Application.OpenURL("https://cricket-contest.example/contest/team17.php");
                optionButtonClick = 1;
                Application.OpenURL("https://cricket-contest.example/contest/team17.php");
                PlateOffset = 0;
			}

			if (gui.Button(5, 145, 75, 75, IMAGE_TYPE.BTN_MENU_HELP_NORMAL, IMAGE_TYPE.BTN_MENU_HELP_ACTIVE,false,null,string.Empty))
            {
                optionButtonClick = 1;
                RGAnalyticsManager.SendEvent("Home_Menu", "Questions", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                GameStates.SetCurrent_State_TO(GAME_STATE.HELP);
                PlateOffset = 0;
            }
			if (gui.Button(5, 228, 75, 75, IMAGE_TYPE.NEW_BTN_MENU_INFO_NORMAL, IMAGE_TYPE.NEW_BTN_MENU_INFO_ACTIVE,false,null,string.Empty))
            {
                optionButtonClick = 1;
                RGAnalyticsManager.SendEvent("Home_Menu", "info", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                GameStates.SetCurrent_State_TO(GAME_STATE.ABOUT_US);
                PlateOffset = 0;
            }
			if (gui.Button(5, 315, 75, 75, IMAGE_TYPE.BTN_MENU_SETTINGS_NORMAL, IMAGE_TYPE.BTN_MENU_SETTINGS_ACTIVE,false,null,string.Empty))
            {
                RGAnalyticsManager.SendEvent("Home_Menu", "settings", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                optionButtonClick = 1;
                GameStates.SetCurrent_State_TO(GAME_STATE.SETTINGS);
                PlateOffset = 0;
            }

            gui.EndGroup();
            gui.EndGroup();

            moveBanner();

        }

		if (gui.Button(28, 530, 92, 92, IMAGE_TYPE.BTN_MENU_OPTION_NORMAL, IMAGE_TYPE.BTN_MENU_OPTION_ACTIVE,false,null,string.Empty))
        {
            isOptionClick = true;
            optionButtonClick++;
        }

		if (gui.Button(125, 530, 92, 92, IMAGE_TYPE.BTN_MENU_STORE_NORMAL, IMAGE_TYPE.BTN_MENU_STORE_ACTIVE,false,null,string.Empty))
        {
            store_popup_success = false;
            store_popup_Not_Succesfull = false;
            store_popup_insufficient_coins = false;
            GameStates.SetCurrent_State_TO(GAME_STATE.STORE);
            RGAnalyticsManager.SendEvent("Home_Menu", "Store", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
			RGAdSupportManager.ShowInterstitialAd("Store",null);
        }
        if (gui.Button(220, 530, 92, 92, IMAGE_TYPE.GPGS, IMAGE_TYPE.GPGS_ACTIVE, false,null,string.Empty))
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
				#if UNITY_ANDROID
                UnityAndroidExtras.instance.makeToast("No Internet Connection",1);
				#endif
            }
            else if (GPGSManager.Instance.IsGPGSLoggedIn())
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.GPGS);
            }
            else
            {
                GPGSManager.Instance.Login(() =>
                {
                    GameStates.SetCurrent_State_TO(GAME_STATE.GPGS);
                });
            }
        }

        CanvasTeam.SetActive(false);
    }

	void Gamecenter()
	{
		string message = "";
		if (GamecenterNoLogin)
		{
			message = "Sign in with Game Center from device Settings to enable";
		}
		if (GamecenterNoInternet)
		{
			message = "No Internet Connection !!";
		}

		Debug.Log ("here i come");
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
		gui.DrawTexture(86, 128, 788, 367, IMAGE_TYPE.NEW_TEX_POPUP_COMMON_BG);

		gui.Label(251, 227, 471, 120, message, 35, Color.white, TextAnchor.MiddleCenter);
		if (gui.Button(405, 355, 128, 64, IMAGE_TYPE.NEW_BTN_OK_NORMAL, IMAGE_TYPE.NEW_BTN_OK_ACTIVE, false,null,string.Empty))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			GamecenterNoInternet=false;
		}
	}

    public void moveBanner()
    {
        if (PlateOffset <= PlateMovement && !reverse)
        {
            PlateOffset += 8f;
        }
        else if (!reverse)
        {
            reverse = true;
            optionButtonClick = 0;
        }

        if (reverse && PlateOffset >= 0 && optionButtonClick >= 1)
        {
            PlateOffset -= 8f;
        }
        else if (reverse && PlateOffset <= 0 && isOptionClick)
        {
            isOptionClick = false;
            reverse = false;
            PlateOffset = 0;
        }
    }

	public void moveBanner1()
	{
		if (PlateOffset <= PlateMovement && !reverse)
		{
			PlateOffset += 4f;
		}
		else if (!reverse)
		{
			reverse = true;
			StartTime = Time.time;
		}
		if (reverse && PlateOffset >= 0 && (Time.time - StartTime >= 3f))
		{
			PlateOffset -= 4;
		}
		else if (reverse && PlateOffset <= 0 && isInsufficientBal1 == true)
		{
			isInsufficientBal1 = false;
			reverse = false;
			PlateOffset = 0;
		}
	}

    //weekly challenge insufficent amount anim banner

    public void moveBannerForWeekly()
    {
        if (PlateOffset <= PlateMovement && !reverse)
        {
            PlateOffset += 4f;
        }
        else if (!reverse)
        {
            reverse = true;
            StartTime = Time.time;
        }
        if (reverse && PlateOffset >= 0 && (Time.time - StartTime >= 3f))
        {
            PlateOffset -= 4;
        }
        else if (reverse && PlateOffset <= 0 && isInsufficientBal2 == true)
        {
            isInsufficientBal2 = false;
            reverse = false;
            PlateOffset = 0;
        }
    }

    public void DrawPowerStrip()
    {
        Total_Coins = PlayerPrefs.GetInt("Initial_coin");
        Total_PowerUp = PlayerPrefs.GetInt("Total_PowerUp");
        Total_Runs = PlayerPrefs.GetInt("Total_Runs");
        Weekly_Total_PowerUp = PlayerPrefs.GetInt("WTotal_PowerUp");

        Weekly_Tournament_TotalRuns = PlayerPrefs.GetInt("Weekly_Tournament_TotalRuns");
            gui.DrawTexture(498, 0, 681, 42, IMAGE_TYPE.TEX_STRIP_POWERUP);
            //Coins indicator
            gui.Label(695, -2, 250, 50, "" + Total_Coins, 20, Color.white, TextAnchor.MiddleCenter);
            gui.Label(931, 9, 250, 50, "" + Total_level, 20, Color.white);
    }
}
