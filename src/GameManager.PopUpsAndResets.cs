/*
 * Handles the GameManager's pop-up drawing, run and coin bookkeeping, and the resetting of saved
 * match state, all kept in PlayerPrefs. Match keys are built by putting a mode prefix (DataPrefix,
 * or the literal "Q", "T", "H" or "W") before a field name. A "SET" suffix marks the copy written
 * when a match is saved for resume. The weekly quit pop-up banks unsaved runs into coins, resets
 * the "W" keys and reloads the tournament. OnApplicationKill writes the resume flags and copies
 * the mode flags into the SET keys that GetTotal_Runs_InGame reads back, and the reward methods
 * add fixed coin amounts by match or star tier.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Draws the weekly confirm screen each time it is called. Yes banks the saved weekly match and
	/// discards it; No keeps it and restores it through W_GetData.
	/// </summary>
	public void Weekly_Sure_Quit_Popup ()
	{
		gui.isBackKeyPressed = false;
		GUI.enabled = true;
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_FACEBOOK_BG);
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_QUIT_GAME_BG);

		gui.Label (282, 155, 400, 245, "You will lose all your previous data ?\n\n Do You Want To Start a \n New Match ?", 24, Color.white);
		if (gui.Button (329, 359, 152, 68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_NORMAL)) {
			gui.isBackKeyPressed = false;
			gui.backKeycount = 0;
			GetBatIcon ();
				
			// Runs of the saved weekly match become coins only while the prefixed CoinsAdded flag
			// is 0. For example, 40 saved runs with BatPowerMultiplier 4 add 40 to the weekly
			// total and 160 coins.
			if (PlayerPrefs.GetInt (DataPrefix + "CoinsAdded") == 0) {
				CurrentMatchRuns = PlayerPrefs.GetInt ("WCurrentMatchRunsSET");
				Weekly_Tournament_TotalRuns = PlayerPrefs.GetInt ("Weekly_Tournament_TotalRuns") + CurrentMatchRuns;
				PlayerPrefs.SetInt ("Weekly_Tournament_TotalRuns", Weekly_Tournament_TotalRuns);
				PlayerPrefs.SetInt ("WCurrentMatchRunsSET", 0);
				Total_Coins += CurrentMatchRuns * BatPowerMultiplier;
				PlayerPrefs.SetInt ("Initial_coin", Total_Coins);

			}

			// The server saves run before ResetWeeklyMatchPrefs, after the coin and run totals
			// above have been updated.
			SavePlayerDataToServer ();
			SaveRewardDataToServer ();

			ResetWeeklyMatchPrefs ();

			// Both flags are cleared before LoadWeeklyTournament is called, so that call sees no
			// pending resume prompt and no weekly match in progress.
			PlayerPrefs.SetInt ("WisShowGameSaveDataPopup", 0);
			PlayerPrefs.SetInt ("WisPlayingWeekly_TournamentSET", 0);
			LoadWeeklyTournament ();

		}
		// No clears only the pop-up flag and calls W_GetData, so the saved "W" match keys stay as
		// they are.
		if (gui.Button (486, 359, 152, 68, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE)) {
			W_GetData ();
			PlayerPrefs.SetInt ("WisShowGameSaveDataPopup", 0);
		}
	}

	public void OnDisable ()
	{
	}

	/// <summary>
	/// Adds the saved current-match runs to the lifetime Total_Runs, posts the total and stores it
	/// under "Total_Runs". Fun mode on the "H" prefix reads its own runs key. Otherwise the mode
	/// comes from the SET flags, and runs count only for batting-only, or for batting-and-bowling
	/// while the player was batting. Bowling-only adds nothing but still posts and saves the
	/// unchanged total.
	/// </summary>
	public void GetTotal_Runs_InGame ()
	{
		if (DataPrefix.Equals ("H") && PlayerPrefs.GetInt ("isFunModeSET") == 1) {
			Total_Runs = Total_Runs + PlayerPrefs.GetInt ("FunModeCurrentMatchRunsSET");
			GPGSManager.Instance.PostScore ("LEADERBOARD_ID_PLACEHOLDER", Total_Runs);
		} else {
			string prefix = DataPrefix;
			// Any nonzero stored value counts as true, so the flags also work with values other
			// than 1.
			isBowlingOnly = PlayerPrefs.GetInt (prefix + "isBowlingOnlySET") == 0 ? false : true;
			isBattingOnly = PlayerPrefs.GetInt (prefix + "isBattingOnlySET") == 0 ? false : true;
			isBattingBowling = PlayerPrefs.GetInt (prefix + "isBattingBowlingSET") == 0 ? false : true;
			if (isBattingOnly) {
				Total_Runs += PlayerPrefs.GetInt (prefix + "CurrentMatchRunsSET");
				GPGSManager.Instance.PostScore ("LEADERBOARD_ID_PLACEHOLDER", Total_Runs);
			} else if (!isBowlingOnly && isBattingBowling) {
				isPlayerBatting = PlayerPrefs.GetInt (prefix + "isPlayerBattingSET") == 0 ? false : true;
				// Writes the resumed batting side back into the live isPlayerBatting key under the
				// same prefix.
				PlayerPrefs.SetInt (DataPrefix + "isPlayerBatting", isPlayerBatting ? 1 : 0);
				if (isPlayerBatting) {
					Total_Runs += PlayerPrefs.GetInt (prefix + "CurrentMatchRunsSET");
				}
			}
		}
		// This post runs on every path, so the fun-mode and batting-only paths post the total
		// twice.
		GPGSManager.Instance.PostScore ("LEADERBOARD_ID_PLACEHOLDER", Total_Runs);
		PlayerPrefs.SetInt ("Total_Runs", Total_Runs);
	}

	IEnumerator CheckConnection ()
	{
		WWW www = new WWW ("www.google.com");
		yield return www;
		if (www.error != null) {
		}
	}

	IEnumerator CheckFBConnection ()
	{
		WWW www = new WWW ("www.facebook.com");
		yield return www;
		if (www.error != null) {
		}
	}

	/// <summary>
	/// Restores coins and runs from one digit string. "0" means a new user and gives 2000 coins and
	/// 0 runs. For lengths 8 to 10, the last six characters are coins and what comes before them is
	/// runs. For example, "0123004500" (length 10) gives runs "0123" = 123 and coins "004500" =
	/// 4500.
	/// </summary>
	public void GetFBData (string runsAndCoins)
	{
		int val = 0;
		Total_Coins = 2000;
		Total_Runs = 0;
		string runsText = "0";
		string coinsText = "1000";

		if (runsAndCoins == "0") {
			Total_Coins = 2000;
			PlayerPrefs.SetInt ("Initial_coin", Total_Coins);
			GPGSManager.Instance.PostScore ("LEADERBOARD_ID_PLACEHOLDER", Total_Runs);
			Total_Runs = 0;
			PlayerPrefs.SetInt ("Total_Runs", Total_Runs);
			SharedInstance.SetGameLevel ();
			PlayerPrefs.SetString ("NewFacebookUser", "no");
			return;
		}
		// The defaults of 2000 coins and 0 runs are posted and stored before parsing, so they stay
		// saved if the parsing below does not replace them.
		GPGSManager.Instance.PostScore ("LEADERBOARD_ID_PLACEHOLDER", Total_Runs);
		PlayerPrefs.SetInt ("Initial_coin", Total_Coins);
		PlayerPrefs.SetInt ("Total_Runs", Total_Runs);
		try {
			if (runsAndCoins.Length == 10) {
				runsText = runsAndCoins.Substring (0, 4);
			} else if (runsAndCoins.Length == 9) {
				runsText = runsAndCoins.Substring (0, 3);
			} else if (runsAndCoins.Length == 8) {
				runsText = runsAndCoins.Substring (0, 2);
			} else
				runsText = runsAndCoins;

			if (runsAndCoins.Length == 10) {
				coinsText = runsAndCoins.Substring (4, 6);
			} else if (runsAndCoins.Length == 9) {
				coinsText = runsAndCoins.Substring (3, 6);
			} else if (runsAndCoins.Length == 8) {
				coinsText = runsAndCoins.Substring (2, 6);
			}
		} catch (Exception) {
			Total_Coins = int.TryParse (coinsText, out val) ? val : 0;
			PlayerPrefs.SetInt ("Initial_coin", Total_Coins);
			Total_Runs = int.TryParse (runsText, out val) ? val : 0;
			PlayerPrefs.SetInt ("Total_Runs", Total_Runs);
			SharedInstance.SetGameLevel ();
		}

		try {
			// A coins string that does not parse falls back to 2000, and a runs string that does
			// not parse falls back to 0.
			Total_Coins = int.TryParse (coinsText, out val) ? val : 2000;
			PlayerPrefs.SetInt ("Initial_coin", Total_Coins);
			Total_Runs = int.TryParse (runsText, out val) ? val : 0;
			GPGSManager.Instance.PostScore ("LEADERBOARD_ID_PLACEHOLDER", Total_Runs);
			PlayerPrefs.SetInt ("Total_Runs", Total_Runs);
			SharedInstance.SetGameLevel ();
		} catch (Exception) {
			PlayerPrefs.SetInt ("Initial_coin", Total_Coins);
			Total_Coins = 2000;
			Total_Runs = 0;
			PlayerPrefs.SetInt ("Initial_coin", Total_Coins);
			PlayerPrefs.SetString ("NewFacebookUser", "no");
			SharedInstance.SetGameLevel ();
		}
	}

	/// <summary>
	/// Guests return before SetGameLevel, so nothing is written for them.
	/// </summary>
	public void  SavePlayerDataToServer ()
	{
		if (PlayerPrefs.GetInt ("isLoginAsGuest") == 1) {//Guest
			return;
		}
		SetGameLevel ();
		if (PlayerPrefs.GetString ("ServerLoginCredit") == "yes") {
		}
	}

	public void  SaveRewardDataToServer ()
	{
		if (PlayerPrefs.GetInt ("isLoginAsGuest") == 1 || (!isAllowWeeklyTornament) || isendweeklytournament) {// Guest
			return;
		}
	}

	public void SaveRewardWinnerDataToServer ()
	{
		if (PlayerPrefs.GetInt ("isLoginAsGuest") == 1) {//Guest
			return;
		}

	}

	public void GetRewardCurrentWinnerData ()
	{
	}

	public void GetCurrentPlayerRewarddata ()
	{
	}

	public void GetRewardDatafromServer ()
	{
	}

	public void GetRewardCoinsInfo ()
	{
	}

	public void Checkconnection ()
	{
	}

	public void GetFbDataformServer ()
	{
	}

	public void GetDataFromServer ()
	{
	}

	public void GetDataFromServerForSignUpValidity ()
	{
	}

	/// <summary>
	/// Static wrapper over _currentPopUp. Any value other than NONE makes PopUpManager draw that
	/// message on its next call.
	/// </summary>
	public static POP_TYPE currentPopUp {
		set {
			_currentPopUp = value;
		}
		get {
			return _currentPopUp;
		}
	}

	/// <summary>
	/// Returns at once for NONE. Otherwise it hides the loader, draws the dimmed background and the
	/// message for the current type, then an OK button that sets the type back to NONE. All
	/// messages share one rectangle; the two exit types use a higher position and a 32-point font.
	/// </summary>
	public void PopUpManager ()
	{
		if (currentPopUp == POP_TYPE.NONE)
			return;
		if (IGameLoading._loadingmanager != null) {
			IGameLoading._loadingmanager.SetLoader (false);
		}
		// In Unity's immediate GUI, a lower depth draws on top, so -90 places the pop-up above
		// controls drawn with a higher depth.
		GUI.depth = -90;
		GUI.enabled = true;
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_QUIT_GAME_BG);

		switch (_currentPopUp) {
		case POP_TYPE.NONETWORK:
			isPop = true;
			gui.Label (285, 140, 390, 280, "Network Error occur", 24, Color.white);
			break;
		case POP_TYPE.NOTACESSTOFB:
			isPop = true;
			gui.Label (285, 140, 390, 280, "No Access to Facebook Server", 24, Color.white);
			break;
		case POP_TYPE.SERVERERROR:
			isPop = true;
			gui.Label (285, 140, 390, 280, "Server not Responding", 24, Color.white);
			break;
		case POP_TYPE.WRONGSYSTEMDATE:
			isPop = true;
			gui.Label (285, 140, 390, 280, "Please Check Sytem Time ", 24, Color.white);
			break;
		case POP_TYPE.ALREADY_EXIST_USER:
			isPop = true;
			gui.Label (285, 140, 390, 280, "User  with Same id already Exist", 24, Color.white);
			break;
		case POP_TYPE.PASSWORDMISMATCH:
			isPop = true;
			gui.Label (285, 140, 390, 280, "Password  didn't Match", 24, Color.white);
			break;
		case POP_TYPE.NONE:
			isPop = false;
			break;

		case POP_TYPE.USERNAMENULL:
			isPop = true;
			gui.Label (285, 140, 390, 280, "UserName/ID can not be blank", 24, Color.white);
			break;
		case POP_TYPE.PASSWORDNULL:
			isPop = true;
			gui.Label (285, 140, 390, 280, "Password can not be blank", 24, Color.white);
			break;		

		case POP_TYPE.EMAILISINVALID:
			isPop = true;
			gui.Label (285, 140, 390, 280, "Please Enter Valid EmailId", 24, Color.white);
			break;
		case POP_TYPE.USERNOTAUTHENTIATION:
			// A failed authentication, like a duplicate user name, also sets the login-credit flag
			// to "no", so the "yes" check in SavePlayerDataToServer no longer matches.
			PlayerPrefs.SetString ("ServerLoginCredit", "no");
			isPop = true;
			gui.Label (285, 140, 390, 280, "Authentication Fail", 24, Color.white);
			break;
			
		case POP_TYPE.USERNAMEALREADYEXIST:
			PlayerPrefs.SetString ("ServerLoginCredit", "no");
			isPop = true;
			gui.Label (285, 140, 390, 280, "UserName Already Exist", 24, Color.white);
			break;
		case POP_TYPE.GAMEEXIT:
			isPop = true;
			gui.Label (285, 120, 390, 280, " Do you want to Exit?", 32, Color.white);
			break;
		case POP_TYPE.GAMECENTERLOGOUT:
			isPop = true;
			gui.Label (285, 120, 390, 280, " Do you want to Exit?", 32, Color.white);
			break;
		// A type without its own case gets only the background and the OK button.
		default:
			break;
		}
		GUI.enabled = true;
		// The OK button is drawn for every type, including the exit prompts, and it only dismisses
		// the pop-up and the loader.
		if (gui.Button (407.6f, 359, 152, 68, IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE)) {
			currentPopUp = POP_TYPE.NONE;
			if (IGameLoading._loadingmanager != null) {
				IGameLoading._loadingmanager.SetLoader (false);
			}
			isPop = false;
		}
	}

	public void PushWeekly_TournamentMessage ()
	{
	}

	/// <summary>
	/// The level and group table are saved and PlayerPrefs is flushed before the timer timestamps
	/// are written.
	/// </summary>
	void OnApplicationQuit ()
	{
		SetGameLevel ();
		saveGroupTable ();
		PlayerPrefs.Save ();

		// Store unbiased timer timestamp on quit
		WriteTimestamp ("unbiasedTimer",unbiasedTimerEndTimestamp);
		// The gacha timer is stored only while a GachaManager instance exists.
		if(GachaManager.SharedInstance!=null)
		{
			WriteTimestamp("unbiasedTimerGacha", GachaManager.SharedInstance.GACHAUnbiasedTimerEndTimeStamp);
			
		}
	}

	/// <summary>
	/// Marks the current match for resume. It sets a mode-specific pop-up flag (tournament, then
	/// fun, else quick) and the flag under DataPrefix, calls SaveData, and copies the four live
	/// mode flags into their SET keys.
	/// </summary>
	void OnApplicationKill ()
	{
		SetGameLevel ();
		saveGroupTable ();

		// PlayerPrefs.Save runs before the flags below are set, so this call does not flush those
		// later writes.
		PlayerPrefs.Save ();

		if (SharedInstance.isPlayingTournament) {
			PlayerPrefs.SetInt ("TisShowGameSaveDataPopup", 1);
			PlayerPrefs.SetInt ("isPlayingTournamentSET", 1);
			PlayerPrefs.SetInt ("GroupNormal", 1);
		} else if (SharedInstance.isFunMode) {
			
			PlayerPrefs.SetInt ("HisShowGameSaveDataPopup", 1);
			PlayerPrefs.SetInt ("isFunModeSET", 1);
			PlayerPrefs.SetInt ("GroupNormal", 1);
		} else {

			PlayerPrefs.SetInt ("QisShowGameSaveDataPopup", 1);
			PlayerPrefs.SetInt ("GroupNormal", 1);
		}
		string prefix = DataPrefix;
		PlayerPrefs.SetInt (prefix + "isShowGameSaveDataPopup", 1);
		SaveData ();

		// Each live mode flag is copied to its SET key under the same prefix. GetTotal_Runs_InGame
		// reads these SET keys.
		PlayerPrefs.SetInt (prefix + "isBattingOnlySET", PlayerPrefs.GetInt (DataPrefix + "isBattingOnly"));
		PlayerPrefs.SetInt (prefix + "isBowlingOnlySET", PlayerPrefs.GetInt (DataPrefix + "isBowlingOnly"));
		PlayerPrefs.SetInt (prefix + "isBattingBowlingSET", PlayerPrefs.GetInt (DataPrefix + "isBattingBowling"));
		PlayerPrefs.SetInt (prefix + "isPlayerBattingSET", PlayerPrefs.GetInt (DataPrefix + "isPlayerBatting"));
		SavePlayerDataToServer ();
	}

	#region Reset Data for Normal mode and Weekly Tournament start new Match
	/// <summary>
	/// Guests, or any call while IngameFlag is false, get all three normal prefixes Q, T and H
	/// cleared; otherwise only the current DataPrefix is cleared. The weekly "W" keys are not
	/// touched here.
	/// </summary>
	public void ResetNormalMatchPrefs ()
	{
		string prefix = DataPrefix;
		if (PlayerPrefs.GetInt ("isLoginAsGuest") == 1 || (!IngameFlag)) {
			for (int i = 1; i <= 3; i++) {
				switch (i) {
				case 1:
					prefix = "Q";
					break;
				case 2:
					prefix = "T";
					break;
				case 3:
					prefix = "H";
					break;
				}
				resetnormalPrefs (prefix);
				PlayerPrefs.SetInt ("ShowTournamentTeamSelectScreen", 0);
			}
		} else {
			resetnormalPrefs (prefix);
		}
	}

	/// <summary>
	/// Zeros every live and SET match key for the given prefix, clears its resume pop-up and
	/// "FistSaveData" flags, and deletes the stored ball-type entries.
	/// </summary>
	void resetnormalPrefs (string prefix)
	{
		PlayerPrefs.SetInt (prefix + "isShowGameSaveDataPopup", 0);
		PlayerPrefs.SetInt (prefix + "FistSaveData", 0);
		PlayerPrefs.SetInt (prefix + "isPlayerBattingSET", 0);
		PlayerPrefs.SetInt (prefix + "TotalOversToPlay", 0);
		PlayerPrefs.SetInt (prefix + "TotalOversToPlaySET", 0);
		PlayerPrefs.SetInt (prefix + "CurrentMatchRuns", 0);
		PlayerPrefs.SetInt (prefix + "CurrentMatchRunsSET", 0);
		PlayerPrefs.SetInt (prefix + "TargetRuns", 0);
		PlayerPrefs.SetInt (prefix + "TargetRunsSET", 0);
		PlayerPrefs.SetInt (prefix + "WicketCount", 0);
		PlayerPrefs.SetInt (prefix + "WicketCountSET", 0);
		PlayerPrefs.SetInt (prefix + "TotalWicketCountSET", 0);
		PlayerPrefs.SetInt (prefix + "TotalGameExtras", 0);
		PlayerPrefs.SetInt (prefix + "NoOfOversDone", 0);
		PlayerPrefs.SetInt (prefix + "goodBallCnt", 0);
		PlayerPrefs.SetInt (prefix + "NoOfBallsThrown", 0);
		PlayerPrefs.SetInt (prefix + "inningChange", 0);
		PlayerPrefs.SetInt (prefix + "MatchEnd", 0);
		PlayerPrefs.SetInt (prefix + "OverExtras", 0);
		PlayerPrefs.SetFloat (prefix + "RunRate", 0);
		PlayerPrefs.SetInt (prefix + "runsRequireToWin", 0);
		PlayerPrefs.SetInt (prefix + "ballsRemaining", 0);
		// The count is read on each pass and is zeroed only after the loop, so every indexed key
		// from 0 to count-1 is deleted. For example, a count of 3 deletes entries 0, 1 and 2. Each
		// key is the prefix, the literal text "BallsTypeList.ToString()", then the index.
		for (int i = 0; i < PlayerPrefs.GetInt (prefix + "BallsTypeList.Count"); i++) {				
			PlayerPrefs.DeleteKey (prefix + "BallsTypeList.ToString()" + i);
		}
		PlayerPrefs.SetInt (prefix + "BallsTypeList.Count", 0);
		PlayerPrefs.SetInt (prefix + "TotalGameExtrasSET", 0);
		PlayerPrefs.SetInt (prefix + "NoOfOversDoneSET", 0);
		PlayerPrefs.SetInt (prefix + "goodBallCntSET", 0);
		PlayerPrefs.SetInt (prefix + "NoOfBallsThrownSET", 0);
		PlayerPrefs.SetInt (prefix + "InningChange", 0);
		PlayerPrefs.SetInt (prefix + "OverExtrasSET", 0);
		PlayerPrefs.SetFloat (prefix + "RunRateSET", 0);
		PlayerPrefs.SetInt (prefix + "runsRequireToWin", 0);
		PlayerPrefs.SetInt (prefix + "isBattingOnlySET", 0);
		PlayerPrefs.SetInt (prefix + "isBowlingOnlySET", 0);
		PlayerPrefs.SetInt (prefix + "isBattingBowlingSET", 0);
	}

	/// <summary>
	/// Same reset as resetnormalPrefs for the fixed "W" prefix, but it leaves the resume pop-up,
	/// FistSaveData, isPlayerBattingSET, TotalOversToPlay and MatchEnd keys alone. The weekly quit
	/// path clears WisShowGameSaveDataPopup itself.
	/// </summary>
	public void ResetWeeklyMatchPrefs ()
	{
		string prefix = "W";

		PlayerPrefs.SetInt (prefix + "CurrentMatchRuns", 0);
		PlayerPrefs.SetInt (prefix + "CurrentMatchRunsSET", 0);
		PlayerPrefs.SetInt (prefix + "TargetRuns", 0);
		PlayerPrefs.SetInt (prefix + "TargetRunsSET", 0);
		PlayerPrefs.SetInt (prefix + "WicketCount", 0);
		PlayerPrefs.SetInt (prefix + "WicketCountSET", 0);
		PlayerPrefs.SetInt (prefix + "TotalWicketCountSET", 0);
		PlayerPrefs.SetInt (prefix + "TotalGameExtras", 0);
		PlayerPrefs.SetInt (prefix + "NoOfOversDone", 0);
		PlayerPrefs.SetInt (prefix + "goodBallCnt", 0);
		PlayerPrefs.SetInt (prefix + "NoOfBallsThrown", 0);
		PlayerPrefs.SetInt (prefix + "inningChange", 0);
		PlayerPrefs.SetInt (prefix + "OverExtras", 0);
		PlayerPrefs.SetFloat (prefix + "RunRate", 0);
		PlayerPrefs.SetInt (prefix + "runsRequireToWin", 0);
		PlayerPrefs.SetInt (prefix + "ballsRemaining", 0);
		for (int i = 0; i < PlayerPrefs.GetInt (prefix + "BallsTypeList.Count"); i++) {				
			PlayerPrefs.DeleteKey (prefix + "BallsTypeList.ToString()" + i);
		}
		PlayerPrefs.SetInt (prefix + "BallsTypeList.Count", 0);
		PlayerPrefs.SetInt (prefix + "TotalGameExtrasSET", 0);
		PlayerPrefs.SetInt (prefix + "NoOfOversDoneSET", 0);
		PlayerPrefs.SetInt (prefix + "goodBallCntSET", 0);
		PlayerPrefs.SetInt (prefix + "NoOfBallsThrownSET", 0);
		PlayerPrefs.SetInt (prefix + "InningChange", 0);
		PlayerPrefs.SetInt (prefix + "OverExtrasSET", 0);
		PlayerPrefs.SetFloat (prefix + "RunRateSET", 0);
		PlayerPrefs.SetInt (prefix + "runsRequireToWin", 0);
		PlayerPrefs.SetInt (prefix + "isBattingOnlySET", 0);
		PlayerPrefs.SetInt (prefix + "isBowlingOnlySET", 0);
		PlayerPrefs.SetInt (prefix + "isBattingBowlingSET", 0);
	}
	#endregion

	void RefreshRewardManager ()
	{
		GetRewardDatafromServer ();
	}

	/// <summary>
	/// Called repeatedly through GUIManager.OnWelcome. incPosy grows by 5 up to 400, and
	/// incrementWelcomePos grows by 0.5 until it reaches 80 and incPosy reaches 400. Then the
	/// method unsubscribes itself and resets incrementWelcomePos. Starting from 0, that takes 80
	/// calls for incPosy and 160 for the position.
	/// </summary>
	void WelcomeScreen ()
	{
		if (incPosy < 400)
			incPosy += 5;
		if ((incrementWelcomePos < 80) || (incPosy < 400))
			incrementWelcomePos += 0.5f;
		
		else {
			GUIManager.OnWelcome -= WelcomeScreen;
			incrementWelcomePos = 0;
		}
	}

	/// <summary>
	/// The first bat key holding "true" wins, checked in order 0, 1, 2, giving multipliers 2, 4 and
	/// 8. If none is "true", BatPowerMultiplier and BatNo keep their previous values.
	/// </summary>
	public void CalculateBatPowerMultiplier ()
	{
		if (PlayerPrefs.GetString ("Bat0") == "true") {
			BatPowerMultiplier = 2;
			BatNo = 0;
		} else if (PlayerPrefs.GetString ("Bat1") == "true") {
			BatPowerMultiplier = 4;
			BatNo = 1;
		} else if (PlayerPrefs.GetString ("Bat2") == "true") {
			BatPowerMultiplier = 8;
			BatNo = 2;
		}
	}

	public void ResetBannerFlags ()
	{
		isInsufficientBal = false;
		isInsufficientBal1 = false;
		isInsufficientBal2 = false;
	}

	/// <summary>
	/// Under the child at the given index, turns on "titleStar1" up to "titleStar" plus starValue
	/// inside its "Lock" object. A starValue outside 1 to 3 activates none.
	/// </summary>
	void SetStar (int starValue,int index)
	{
		if (starObject == null)
			starObject = GameObject.Find ("SubChallanges1/BackGround/Objects"); 
		TotalStar = starValue;
		int count = index;
		for (int i = 0; i < 15; i++) {
			for (int j = 1; j < 4; j++) {
				if (TotalStar == j) {	
					for (int k = 1; k <= j; k++) {        
						subChallange1Object.transform.GetChild (count).transform.Find ("Lock").transform.Find ("titleStar" + k).gameObject.SetActive (true);
					}
				}
			}
		}

	}

	/// <summary>
	/// Runs once for each time QuickChallengesOnce is set. The objective coins are zeroed first,
	/// then the base reward is 250, 500, 750 or 1000 for quick match 1 to 4, plus 50 for each
	/// objective key holding "true". Any other match number gives a base of 0.
	/// </summary>
	public void Quick_Challenge_CoinsEarned ()
	{
		if (QuickChallengesOnce) {
			QuickChallengesOnce = false;

			primaryCoins = 0;
			secondary1Coins = 0;
			secondary2Coins = 0;

			int basecoin = 0;
			if (SharedInstance.CurrentQuickmatchSelected == 1) {
				basecoin = 250;
				if (PlayerPrefs.GetString ("primaryObj") == "true") {
					primaryCoins = 50;
				}
				if (PlayerPrefs.GetString ("secondaryObj1") == "true") {
					secondary1Coins = 50;
				}
				if (PlayerPrefs.GetString ("secondaryObj2") == "true") {
					secondary2Coins = 50;
				}
			}
			if (SharedInstance.CurrentQuickmatchSelected == 2) {
				basecoin = 500;
				if (PlayerPrefs.GetString ("primaryObj") == "true") {
					primaryCoins = 50;
				}
				if (PlayerPrefs.GetString ("secondaryObj1") == "true") {
					secondary1Coins = 50;
				}
				if (PlayerPrefs.GetString ("secondaryObj2") == "true") {
					secondary2Coins = 50;
				}
			}
			if (SharedInstance.CurrentQuickmatchSelected == 3) {
				basecoin = 750;
				if (PlayerPrefs.GetString ("primaryObj") == "true") {
					primaryCoins = 50;
				}
				if (PlayerPrefs.GetString ("secondaryObj1") == "true") {
					secondary1Coins = 50;
				}
				if (PlayerPrefs.GetString ("secondaryObj2") == "true") {
					secondary2Coins = 50;
				}
			}
			if (SharedInstance.CurrentQuickmatchSelected == 4) {
				basecoin = 1000;
				if (PlayerPrefs.GetString ("primaryObj") == "true") {
					primaryCoins = 50;
				}
				if (PlayerPrefs.GetString ("secondaryObj1") == "true") {
					secondary1Coins = 50;
				}
				if (PlayerPrefs.GetString ("secondaryObj2") == "true") {
					secondary2Coins = 50;
				}

			}
			int quickBallRem = PlayerPrefs.GetInt (DataPrefix + "ballsRemaining");
			// The previous challenge reward is taken out of TotalCoinsEarned before it is updated,
			// then the new value is added back, so the running total follows challengerewardcoins.
			TotalCoinsEarned-=challengerewardcoins;
			// The ball bonus is 10 per remaining ball after the first. For example, match 2 with
			// the primary and one secondary objective met and 6 balls left gives 500+50+50+0+50 =
			// 650. With 0 balls left the bonus is -10.
			challengerewardcoins+=basecoin + primaryCoins+ secondary1Coins + secondary2Coins + ((quickBallRem - 1) * 10);
			TotalCoinsEarned+=challengerewardcoins;
			// Only the ball bonus is added to Total_Coins here; the base and objective coins go
			// only into the reward totals.
			Total_Coins = Total_Coins + ((quickBallRem - 1) * 10);
			PlayerPrefs.SetInt ("Initial_coin", Total_Coins);
			PlayerPrefs.SetInt ("TotalCoinsEarned", TotalCoinsEarned);
			Total_Coins = PlayerPrefs.GetInt ("Initial_coin");
			SavePlayerDataToServer ();
		
		}
	}

	/// <summary>
	/// Adds one coin bonus by the first star tier that matches: 1 star gives 250, 2 give 500, 3
	/// give 750. It then sets each met objective's coins to 250. Objective coins that are not met
	/// keep their previous values.
	/// </summary>
	void Group_1_SubChallenges ()
	{
		if (PlayerPrefs.GetInt ("SC_First_StarCount1") == 1 || PlayerPrefs.GetInt ("SC_First_StarCount2") == 1 || PlayerPrefs.GetInt ("SC_First_StarCount3") == 1) {	
			Total_Coins = Total_Coins + 250;
		} else if (PlayerPrefs.GetInt ("SC1_First_StarCounter") == 2 || PlayerPrefs.GetInt ("SC_First_StarCount2") == 2 || PlayerPrefs.GetInt ("SC_First_StarCount3") == 2) {	
			Total_Coins = Total_Coins + 500;
		} else if (PlayerPrefs.GetInt ("SC1_First_StarCounter") == 3 || PlayerPrefs.GetInt ("SC_First_StarCount2") == 3 || PlayerPrefs.GetInt ("SC_First_StarCount3") == 3) {	
			Total_Coins = Total_Coins + 750;
		}

		if (PlayerPrefs.GetString ("primaryObj") == "true") {
			primaryCoins = 250;
		}
		if (PlayerPrefs.GetString ("secondaryObj1") == "true") {
			secondary1Coins = 250;
		}
		if (PlayerPrefs.GetString ("secondaryObj2") == "true") {
			secondary2Coins = 250;
		}
	}

	/// <summary>
	/// Does nothing while no InGamecontroller instance exists. Otherwise it adds 500, 1000 or 1500
	/// coins for the first star tier found among the six counters, and sets each met objective's
	/// coins to 500.
	/// </summary>
	void Group_2_SubChallenges ()
	{
		if (InGamecontroller.SharedInstance != null) {
			if (InGamecontroller.SharedInstance.SC1_Four_StarCounter == 1 || InGamecontroller.SharedInstance.SC1_Five_StarCounter == 1 || InGamecontroller.SharedInstance.SC1_Six_StarCounter == 1 || InGamecontroller.SharedInstance.SC1_Seven_StarCounter == 1 || InGamecontroller.SharedInstance.SC1_Eight_StarCounter == 1 || InGamecontroller.SharedInstance.SC1_Nine_StarCounter == 1) {	
				Total_Coins = Total_Coins + 500;
			} else if (InGamecontroller.SharedInstance.SC1_Four_StarCounter == 2 || InGamecontroller.SharedInstance.SC1_Five_StarCounter == 2 || InGamecontroller.SharedInstance.SC1_Six_StarCounter == 2 || InGamecontroller.SharedInstance.SC1_Seven_StarCounter == 2 || InGamecontroller.SharedInstance.SC1_Eight_StarCounter == 2 || InGamecontroller.SharedInstance.SC1_Nine_StarCounter == 2) {	
				Total_Coins = Total_Coins + 1000;
			} else if (InGamecontroller.SharedInstance.SC1_Four_StarCounter == 3 || InGamecontroller.SharedInstance.SC1_Five_StarCounter == 3 || InGamecontroller.SharedInstance.SC1_Six_StarCounter == 3 || InGamecontroller.SharedInstance.SC1_Seven_StarCounter == 3 || InGamecontroller.SharedInstance.SC1_Eight_StarCounter == 3 || InGamecontroller.SharedInstance.SC1_Nine_StarCounter == 3) {	
				Total_Coins = Total_Coins + 1500;
			}

			if (InGamecontroller.SharedInstance.primaryObj) {
				primaryCoins = 500;
			}
			if (InGamecontroller.SharedInstance.secondaryObj1) {
				secondary1Coins = 500;
			}
			if (InGamecontroller.SharedInstance.secondaryObj2) {
				secondary2Coins = 500;
			}
		}
	}
}
