/*
 * Draws the mini-games menu, Spin to Win, insufficient-coins popup, daily bonus grid and several
 * small popups with immediate-mode GUI calls, and changes GameStates when their buttons are
 * pressed. Each drawing method redraws its whole screen on every call and acts only on the buttons
 * pressed during that call. Coin balances, the bonus day and other flags pass between screens
 * through PlayerPrefs. OnVideoAddSeenSuccessful is the rewarded-video callback: the FromStoreAd
 * key, GachaManager.RequestedVideo and the in-game popup flag must be set before the ad plays, and
 * they decide whether it grants coins, a power-up, a gacha ball or a return to the toss screen.
 * The quick-match handlers at the end drive the team-selection canvas.
 */
using UnityEngine;
public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Mini-games menu: Spin to Win just switches state, while Hit n Score either opens the
	/// save-data popup or starts fun mode.
	/// </summary>
	public void MiniGames()
	{
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
		gui.DrawTexture (78, 85, 804, 434, IMAGE_TYPE.TEX_TOSS_BG);
		gui.DrawTexture (250, 38, 500, 102, IMAGE_TYPE.TEX_FUN_GAME_TITLE);
	if(gui.Button(162, 175, 319, 233, IMAGE_TYPE.BTN_FUN_GAME_SPINNWIN_NORMAL, IMAGE_TYPE.BTN_FUN_GAME_SPINNWIN_NORMAL))
	{
	GameStates.SetCurrent_State_TO (GAME_STATE.SPIN_TO_WIN);
	}
	
	if (gui.Button (476, 175, 317, 233, IMAGE_TYPE.BTN_FUN_GAME_HITNSCORE_NORMAL, IMAGE_TYPE.BTN_FUN_GAME_HITNSCORE_NORMAL)) {
		// DataPrefix is set before the check, so the keys read are "HisShowGameSaveDataPopup" and
		// "HFistSaveData". As a field it keeps the value "H" after this method returns.
		DataPrefix="H";
		// Both keys must hold exactly 1. A missing key reads as 0 from PlayerPrefs.GetInt, so
		// first-time players go straight to setFunModeParameters.
		if(PlayerPrefs.GetInt(DataPrefix+"isShowGameSaveDataPopup")==1 && PlayerPrefs.GetInt(DataPrefix+"FistSaveData")==1){
			GameStates.SetCurrent_State_TO(GAME_STATE.GAMEDATASAVE_POPUP);
		}else{
		isVunglePlayedForFreeCoins=false;
		isPlayingTournament=false;
		isPlayingTournament=false;
		isInsufficientBal2=false;
		IngameFlag=false;
		isgatchGame=false;
		setFunModeParameters();
	}
		}
	
	
	// Both back flags are cleared so the same press is not handled again by the main menu on its
	// next draw.
	if(gui.Button (19,572, 96, 68, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL, IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE) || gui.isBackKeyPressed)
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			gui.isBackKeyPressed=false;
			isbackkey=false;
		}
		
	}
	/// <summary>
	/// Spin to Win screen: shows the saved coin balance, a free-coins video button, and a Continue
	/// button that charges the entry cost and loads the gacha scene.
	/// </summary>
	public void Spin_To_Win()
	{
	isgatchGame=true;
		gui.DrawTexture (34, 20, 140, 47, IMAGE_TYPE.TEX_MENU_COINS_BG);
		gui.Label(86,25,105,28, string.Empty+PlayerPrefs.GetInt("TotalCoinsEarned"), 20, Color.white, TextAnchor.MiddleLeft);
	if(gui.Button(740,5, 201, 68, IMAGE_TYPE.BTN_FREECOINS_NORMAL, IMAGE_TYPE.BTN_FREECOINS_ACTIVE))
		{ 
			// addCounter works as a one-shot latch. After a video is requested it is 1 and later
			// taps do nothing while it stays 1. With no connection only a toast is shown and the
			// latch stays 0, so the player can retry.
			if (addCounter == 0) {
			if (Application.internetReachability != NetworkReachability.NotReachable) {
				RGAnalyticsManager.SendEvent ("minigames", "Free Coins");
				PlayerPrefs.SetInt ("FromGacha", 1);
				RGAdSupportManager.ShowVideoRewardAd ("Free_Coins");
				addCounter = 1;
			} else {
				UnityAndroidExtras.instance.makeToast ("No Internet Connection", 2);
			}
		}	
		}
		// Continue is allowed only when one of the first six buttonList entries is selected, so
		// buttonList must hold at least six entries or this line throws IndexOutOfRangeException.
		if((buttonList[0].isSelected)||(buttonList[1].isSelected)||(buttonList[2].isSelected)||(buttonList[3].isSelected)||(buttonList[4].isSelected)||(buttonList[5].isSelected)){
			isAllowContinue=true;
		}
		else{
			isAllowContinue=false;
		}
			if(gui.Button(19,572, 96, 68, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL, IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE) || gui.isBackKeyPressed)
			{
			  	gui.isBackKeyPressed=false;
				SharedInstance.isbackkey=false;
				GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			}
			
	// Unity's global GUI.enabled applies to the controls drawn after it; it is restored to true
	// below so later GUI calls are not left disabled.
	GUI.enabled = isAllowContinue;
		
		if(gui.Button(847,572, 96, 68, IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE))
			{
				gui.isBackKeyPressed=false;
				isbackkey=false;
				// The cost is DeductCoins[currentIndex]; for example, 1000 coins with a cost of
				// 200 saves 800. totalBalls is set to 50 before the scene loads.
				TotalCoinsEarned=TotalCoinsEarned-DeductCoins[currentIndex];
				PlayerPrefs.SetInt("TotalCoinsEarned", TotalCoinsEarned);
				PlayerPrefs.SetInt("totalBalls",50);
				GameStates.SetCurrent_State_TO(GAME_STATE.NONE);
				isLoading = true;
					
			// Application.LoadLevel replaces the current scene with the named one.
			Application.LoadLevel("MINI_GAME_GECHA");
			}
		GUI.enabled = true;
	}
	
	/// <summary>
	/// Clears isSelected on every button except ignoreThisNumber. With six buttons and 2 passed,
	/// only button 2 may stay selected; an out-of-range index clears them all.
	/// </summary>
	void resetOtherButtons(int ignoreThisNumber)
	{
		for(int i =0; i<buttonList.Length; i++)
		{
		if(i!=ignoreThisNumber)
		buttonList[i].isSelected=false;
		}
	}
	
	void None()
	{
		
	}
	
	
	/// <summary>
	/// Close or back returns to GameStates.previousState. Continue requests a reward video when
	/// online, then returns to the previous state whether or not the video started.
	/// </summary>
	public void InsufficientCoinsPopUp()
	{
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
		gui.DrawTexture (72, 88, 812, 421, IMAGE_TYPE.TEX_SPINTOWIN_BG_1);
		gui.DrawTexture (165, 160, 638, 57, IMAGE_TYPE.TEX_POPUP_INSUFFICIENT_COINS_TEXT);
		gui.DrawTexture (168, 235, 617, 36, IMAGE_TYPE.TEX_POPUP_INSUFFICIENT_COINS_DESCRIPTION);

		if (gui.Button (820, 90, 60, 58, IMAGE_TYPE.BTN_POPUP_INSUFFICIENT_COINS_CLOSE_NORMAL, IMAGE_TYPE.BTN_POPUP_INSUFFICIENT_COINS_CLOSE_ACTIVE) || gui.isBackKeyPressed) {
			gui.isBackKeyPressed=false;
			isbackkey=false;
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, MySound.SharedInstance.transform);
		}
		
		if (gui.Button (360, 392, 232, 64, IMAGE_TYPE.BTN_POPUP_INSUFFICIENT_COINS_CONTINUE_NORMAL, IMAGE_TYPE.BTN_POPUP_INSUFFICIENT_COINS_CONTINUE_ACTIVE)) {
			Debug.LogError("Show Video");
			if (Application.internetReachability != NetworkReachability.NotReachable) {
				RGAdSupportManager.ShowVideoRewardAd ("Free_Coins");
				// Setting addCounter to 1 here also blocks the free-coins button on Spin to Win.
				addCounter = 1;
			} else {
				UnityAndroidExtras.instance.makeToast ("No Internet Connection ", 2);
			}
			gui.isBackKeyPressed=false;
			isbackkey=false;
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			MySound.playSound(SOUND_CLIP.BUTTON_CLICK, MySound.SharedInstance.transform);
			// The balance sent here is read when the button is tapped, before any video reward has
			// been added.
			RGAnalyticsManager.SendEvent ("Spin&Win", "Watch_Video", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,"source","1","500", PlayerPrefs.GetInt("TotalCoinsEarned").ToString());
		}
	}
	
	
	/// <summary>
	/// Daily bonus grid: draws seven tiles, highlights today's tile from TempCurrentDate, and a
	/// Claim button credits DailyCoins and starts the next bonus timer. Each tile's amount and day
	/// label are slices of one tall sprite strip, shown through a small clipping group with the
	/// texture shifted upward. The amount strip is 203 high with 29-pixel slices (7 × 29 = 203), so
	/// tile 3 uses offset -58. The day strip is 196 high with 28-pixel slices (7 × 28 = 196), so
	/// tile 3 uses offset -56.
	/// </summary>
	public void DailyBonus()
	{
		// gui.isBackKeyPressed is cleared on every call, so on this screen back is handled only
		// through isbackkey at the end.
		gui.isBackKeyPressed = false;
		gui.setGUIScale ();
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG_TOSS);
		gui.DrawTexture (12, 31, 941, 548, IMAGE_TYPE.TEX_DAILY_BONUS_BG);
		gui.DrawTexture (155, 143, 185, 157, IMAGE_TYPE.TEX_DAILY_BONUS_NORMAL);
		gui.BeginGroup (185, 262, 123, 29, string.Empty);
		gui.DrawTexture (0, 0, 123, 203, IMAGE_TYPE.TEX_DAILY_BONUS_COINS_AMOUNT);
		gui.EndGroup ();
		gui.BeginGroup (225, 152, 58, 28, string.Empty);
		gui.DrawTexture (0, 0, 58, 196, IMAGE_TYPE.TEX_DAILY_BONUS_DAY_NORMAL);
		gui.EndGroup ();
		gui.DrawTexture (324, 143, 185, 157, IMAGE_TYPE.TEX_DAILY_BONUS_NORMAL);
		gui.BeginGroup (345, 262, 123, 29, string.Empty);
		gui.DrawTexture (0, -29, 123, 203, IMAGE_TYPE.TEX_DAILY_BONUS_COINS_AMOUNT);
		gui.EndGroup ();
		gui.BeginGroup (395, 152, 58, 28, string.Empty);
		gui.DrawTexture (0, -28, 58, 196, IMAGE_TYPE.TEX_DAILY_BONUS_DAY_NORMAL);
		gui.EndGroup ();
		gui.DrawTexture(494, 143, 185, 157, IMAGE_TYPE.TEX_DAILY_BONUS_NORMAL);
		gui.BeginGroup (515, 262, 123, 29, string.Empty);
		gui.DrawTexture (0, -58, 123, 203, IMAGE_TYPE.TEX_DAILY_BONUS_COINS_AMOUNT);
		gui.EndGroup ();
		gui.BeginGroup (565, 152, 58, 28, string.Empty);
		gui.DrawTexture (0, -56, 58, 196, IMAGE_TYPE.TEX_DAILY_BONUS_DAY_NORMAL);
		gui.EndGroup ();
		gui.DrawTexture (662, 143, 185, 157, IMAGE_TYPE.TEX_DAILY_BONUS_NORMAL);
		gui.BeginGroup (682, 262, 123, 29, string.Empty);
		gui.DrawTexture (0, -87, 123, 203, IMAGE_TYPE.TEX_DAILY_BONUS_COINS_AMOUNT);
		gui.EndGroup ();
		gui.BeginGroup (735, 152, 58, 28, string.Empty);
		gui.DrawTexture (0, -84, 58, 196, IMAGE_TYPE.TEX_DAILY_BONUS_DAY_NORMAL);
		gui.EndGroup ();
		gui.DrawTexture (202, 314, 185, 157, IMAGE_TYPE.TEX_DAILY_BONUS_NORMAL);
		gui.BeginGroup (221, 433, 123, 29, string.Empty);
		gui.DrawTexture (0, -116, 123, 203, IMAGE_TYPE.TEX_DAILY_BONUS_COINS_AMOUNT);
		gui.EndGroup ();
		gui.BeginGroup (270, 324, 58, 28, string.Empty);
		gui.DrawTexture (0, -112, 58, 196, IMAGE_TYPE.TEX_DAILY_BONUS_DAY_NORMAL);
		gui.EndGroup ();
		gui.DrawTexture (374, 314, 185, 157, IMAGE_TYPE.TEX_DAILY_BONUS_NORMAL);
		gui.BeginGroup (393, 433, 123, 29, string.Empty);
		gui.DrawTexture (0, -145, 123, 203, IMAGE_TYPE.TEX_DAILY_BONUS_COINS_AMOUNT);
		gui.EndGroup ();
		gui.BeginGroup (442, 324, 58, 28, string.Empty);
		gui.DrawTexture (0, -140, 58, 196, IMAGE_TYPE.TEX_DAILY_BONUS_DAY_NORMAL);
		gui.EndGroup ();
		gui.DrawTexture (543, 314, 185, 157, IMAGE_TYPE.TEX_DAILY_BONUS_NORMAL);
		gui.BeginGroup (562, 433, 123, 29, string.Empty);
		gui.DrawTexture (0, -174, 123, 203, IMAGE_TYPE.TEX_DAILY_BONUS_COINS_AMOUNT);
		gui.EndGroup ();
		gui.BeginGroup (611, 324, 58, 28, string.Empty);
		gui.DrawTexture (0, -168, 58, 196, IMAGE_TYPE.TEX_DAILY_BONUS_DAY_NORMAL);
		gui.EndGroup ();

		// Values 0 to 6 redraw that tile with the active frame, its slices and a stamp on top of
		// the normal grid. Any other value, such as -1, highlights nothing.
		switch (PlayerPrefs.GetInt ("TempCurrentDate")) {
		case 0:
			gui.DrawTexture (155, 117, 188, 184, IMAGE_TYPE.TEX_DAILY_BONUS_ACTIVE);
			gui.BeginGroup (185, 262, 123, 29, string.Empty);
			gui.DrawTexture (0, 0, 123, 203, IMAGE_TYPE.TEX_DAILY_BONUS_COINS_AMOUNT);
			gui.EndGroup ();
			gui.BeginGroup (225, 152, 58, 28, string.Empty);
			gui.DrawTexture (0, 0, 58, 196, IMAGE_TYPE.TEX_DAILY_BONUS_DAY_NORMAL);
			gui.EndGroup ();
			gui.DrawTexture (156, 117, 73, 72, IMAGE_TYPE.TEX_DAILY_BONUS_STAMP_BONUS_ACTIVE);
			break;
		case 1:
			gui.DrawTexture (324, 117, 188, 184, IMAGE_TYPE.TEX_DAILY_BONUS_ACTIVE);
			gui.BeginGroup (345, 262, 123, 29, string.Empty);
			gui.DrawTexture (0, -29, 123, 203, IMAGE_TYPE.TEX_DAILY_BONUS_COINS_AMOUNT);
			gui.EndGroup ();
			gui.BeginGroup (395, 152, 58, 28, string.Empty);
			gui.DrawTexture (0, -28, 58, 196, IMAGE_TYPE.TEX_DAILY_BONUS_DAY_NORMAL);
			gui.EndGroup ();
			gui.DrawTexture (326, 117, 73, 72, IMAGE_TYPE.TEX_DAILY_BONUS_STAMP_BONUS_ACTIVE);
			break;
		case 2:
			gui.DrawTexture (494, 117, 188, 184, IMAGE_TYPE.TEX_DAILY_BONUS_ACTIVE);
			gui.BeginGroup (515, 262, 123, 29, string.Empty);
			gui.DrawTexture (0, -58, 123, 203, IMAGE_TYPE.TEX_DAILY_BONUS_COINS_AMOUNT);
			gui.EndGroup ();
			gui.BeginGroup (565, 152, 58, 28, string.Empty);
			gui.DrawTexture (0, -56, 58, 196, IMAGE_TYPE.TEX_DAILY_BONUS_DAY_NORMAL);
			gui.EndGroup ();
			gui.DrawTexture (498, 117, 73, 72, IMAGE_TYPE.TEX_DAILY_BONUS_STAMP_BONUS_ACTIVE);
			break;
		case 3:
			gui.DrawTexture (662, 117, 188, 184, IMAGE_TYPE.TEX_DAILY_BONUS_ACTIVE);
			gui.BeginGroup (682, 262, 123, 29, string.Empty);
			gui.DrawTexture (0, -87, 123, 203, IMAGE_TYPE.TEX_DAILY_BONUS_COINS_AMOUNT);
			gui.EndGroup ();
			gui.BeginGroup (735, 152, 58, 28, string.Empty);
			gui.DrawTexture (0, -84, 58, 196, IMAGE_TYPE.TEX_DAILY_BONUS_DAY_NORMAL);
			gui.EndGroup ();
			gui.DrawTexture (663, 117, 73, 72, IMAGE_TYPE.TEX_DAILY_BONUS_STAMP_BONUS_ACTIVE);
			break;
		case 4:
			gui.DrawTexture (202, 287, 188, 184, IMAGE_TYPE.TEX_DAILY_BONUS_ACTIVE);
			gui.BeginGroup (221, 433, 123, 29, string.Empty);
			gui.DrawTexture (0, -116, 123, 203, IMAGE_TYPE.TEX_DAILY_BONUS_COINS_AMOUNT);
			gui.EndGroup ();
			gui.BeginGroup (270, 324, 58, 28, string.Empty);
			gui.DrawTexture (0, -112, 58, 196, IMAGE_TYPE.TEX_DAILY_BONUS_DAY_NORMAL);
			gui.EndGroup ();
			gui.DrawTexture (204, 288, 73, 72, IMAGE_TYPE.TEX_DAILY_BONUS_STAMP_BONUS_ACTIVE);
			break;
		case 5:
			gui.DrawTexture (374, 287, 188, 184, IMAGE_TYPE.TEX_DAILY_BONUS_ACTIVE);
			gui.BeginGroup (393, 433, 123, 29, string.Empty);
			gui.DrawTexture (0, -145, 123, 203, IMAGE_TYPE.TEX_DAILY_BONUS_COINS_AMOUNT);
			gui.EndGroup ();
			gui.BeginGroup (442, 324, 58, 28, string.Empty);
			gui.DrawTexture (0, -140, 58, 196, IMAGE_TYPE.TEX_DAILY_BONUS_DAY_NORMAL);
			gui.EndGroup ();
			gui.DrawTexture (376, 288, 73, 72, IMAGE_TYPE.TEX_DAILY_BONUS_STAMP_BONUS_ACTIVE);
			break;
		case 6:
			gui.DrawTexture (543, 287, 188, 184, IMAGE_TYPE.TEX_DAILY_BONUS_ACTIVE);
			gui.BeginGroup (562, 433, 123, 29, string.Empty);
			gui.DrawTexture (0, -174, 123, 203, IMAGE_TYPE.TEX_DAILY_BONUS_COINS_AMOUNT);
			gui.EndGroup ();
			gui.BeginGroup (611, 324, 58, 28, string.Empty);
			gui.DrawTexture (0, -168, 58, 196, IMAGE_TYPE.TEX_DAILY_BONUS_DAY_NORMAL);
			gui.EndGroup ();
			gui.DrawTexture (546, 288, 73, 72, IMAGE_TYPE.TEX_DAILY_BONUS_STAMP_BONUS_ACTIVE);
			break;
		default:
			break;		
		}

		// PingPong moves jitter from 0 to 0.12 and back. Time.time × 0.25 reaches 0.12 at 0.48 s,
		// so one full cycle takes 0.96 s. The button therefore grows from 205×81 to 212.44×84
		// while its x and y stay fixed.
		float jitter = Mathf.PingPong(Time.time*0.25f, 0.12f);

		if (gui.Button (380 + Offset_X, 543, 143+62f*(1f+jitter), 56+25f*(1f+jitter), IMAGE_TYPE.BTN_CLAIM_NORMAL, IMAGE_TYPE.BTN_CLAIM_ACTIVE)) 
		{
			gui.isBackKeyPressed=false;
			isbackkey=false;
			// TempCurrentDate must be a valid index into DailyCoins when Claim is pressed, because
			// it is read directly as the array index.
			PlayerPrefs.SetInt("BonusClaimed",1);
			PlayerPrefs.SetInt("GameFirstStart",2);
			updateTotalcoinsEarned(DailyCoins[PlayerPrefs.GetInt("TempCurrentDate")]);
			RGAnalyticsManager.SendEvent ("Daily_Bonus", "dailybonus", PlayerPrefs.GetInt ("TempCurrentDate").ToString (), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "Source", "1", DailyCoins [PlayerPrefs.GetInt ("TempCurrentDate")].ToString(), PlayerPrefs.GetInt ("TotalCoinsEarned").ToString ());
			GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
			isBonusAvailable = true;
			
			// After the seventh tile (index 6) is claimed, the stored day becomes -1, which the
			// switch above shows as no highlighted tile.
			if (PlayerPrefs.GetInt ("TempCurrentDate") == 6) {
				
				PlayerPrefs.SetInt ("TempCurrentDate", -1);
			}
			// The next bonus time is the unbiased clock plus timerValue seconds, saved under
			// "unbiasedTimer".
			unbiasedTimerEndTimestamp = UnbiasedTime.Instance.Now().AddSeconds(timerValue);
			WriteTimestamp("unbiasedTimer",unbiasedTimerEndTimestamp);
		}
		
		// BackKey_PopUp is drawn over the grid on every call while isbackkey stays true.
		if (isbackkey) {
			BackKey_PopUp();
		}
	}
	
	public void OnVideoAddSeenSuccessful(string reward)
	{
		Debug.LogError (PlayerPrefs.GetInt ("FromStoreAd"));
		// An active in-game popup takes priority: the in-game state is set to NONE and then
		// TOSS_SCREEN, and the popup flag is cleared, with no coins granted.
		if(InGamecontroller.SharedInstance!=null && InGamecontroller.SharedInstance.m_isPopupActive)
		{
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.NONE);
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.TOSS_SCREEN);
			InGamecontroller.SharedInstance.m_isPopupActive = false;
		}
		else
		{	
			Debug.LogError (PlayerPrefs.GetInt ("Here"));
			if(PlayerPrefs.GetInt ("FromStoreAd")==1)
			{
				// ChoosePowerUps returns -1 when no power-up is given, and then nothing is shown.
				// FromStoreAd is reset to 0 so the next video goes through the coin branch.
				MyPowerOrCoins = GachaPowerUps.Instance.ChoosePowerUps();

				if(MyPowerOrCoins != -1)
				{
					ShowImage(MyPowerOrCoins);
				}
				PlayerPrefs.SetInt("FromStoreAd",0);
			}
			else
			{ 	
				// Coins are credited only when the video was not requested by the gacha. The gacha
				// case is handled separately after the branches.
				if(GachaManager.RequestedVideo == false)
				{
					RewardedCoins = reward;
					// A reward of "250" credits 250, and "0" credits a fixed 500. int.Parse throws
					// on a null or non-numeric reward string.
					if(int.Parse(reward) != 0)
					{
						updateTotalcoinsEarned(int.Parse(reward));
					}
					else
					{
						updateTotalcoinsEarned(500);
					}
					UnityAndroidExtras.instance.makeToast ("Congratulations!You have been rewarded with free coins", 2);
				}

			}
		}
		
		
		// This check runs after whichever branch ran above. It gives the gacha one ball, which
		// overwrites the 50 stored before the gacha scene loaded, and sets the gacha timer end to
		// the current unbiased time so the timer is already finished.
		if(GachaManager.RequestedVideo == true)
		{
			GachaManager.SharedInstance.VideoWatched = true;
			GachaManager.RequestedVideo = false;
			PlayerPrefs.SetInt("totalBalls",1);
			GachaManager.totalBalls = PlayerPrefs.GetInt("totalBalls");
			GachaManager.SharedInstance.GACHAUnbiasedTimerEndTimeStamp = UnbiasedTime.Instance.Now().AddSeconds(0);
			SharedInstance.WriteTimestamp("unbiasedTimerGacha",GachaManager.SharedInstance.GACHAUnbiasedTimerEndTimeStamp);
		}
	}	
	
	/// <summary>
	/// Indexes 0 to 2 unlock batting items and 3 to 5 unlock bowling items. Each one adds to the
	/// Store unlock list, saves a PlayerPrefs flag of 1, passes the index as a string to
	/// GachaPowerUps, and shows a toast. Any other value does nothing.
	/// </summary>
	public void ShowImage(int Val)
	{
		switch(Val)
		{
		case 0:
			Store.SharedInstance.StoreBattingUnLockList.Add(STORE.SPRING_BAT);
			PlayerPrefs.SetInt( "SPRING BAT",1);
			GachaPowerUps.Instance.PowerUpPurchaseFromSomeWhere("0");
			Debug.LogError("Congratulations!You have been rewarded with SPRING BAT");
			UnityAndroidExtras.instance.makeToast("Congratulations!You have been rewarded with SPRING BAT",2);
			break;
		case 1:
			PlayerPrefs.SetInt("VAMPIRE BATSMAN",1);
			GachaPowerUps.Instance.PowerUpPurchaseFromSomeWhere("1");
			Store.SharedInstance.StoreBattingUnLockList.Add(STORE.VAMPIRE_BATSMAN);
			Debug.LogError("Congratulations!You have been rewarded with VAMPIRE BATSMAN");
			UnityAndroidExtras.instance.makeToast("Congratulations!You have been rewarded with VAMPIRE BATSMAN",2);
			break;
		case 2:
			Store.SharedInstance.StoreBattingUnLockList.Add(STORE.BAT_MAD_UMPIRE);
			PlayerPrefs.SetInt("MAD UMPIRE",1);
			GachaPowerUps.Instance.PowerUpPurchaseFromSomeWhere("2");
			Debug.LogError("Congratulations!You have been rewarded with BAT_MAD_UMPIRE");
			UnityAndroidExtras.instance.makeToast("Congratulations!You have been rewarded with MAD UMPIRE",2);
			break;
		case 3:
			Store.SharedInstance.StoreBowlingUnLockList.Add(STORE.SPEED_BALL);
			PlayerPrefs.SetInt( "SUPERFAST BALL",1);
			GachaPowerUps.Instance.PowerUpPurchaseFromSomeWhere("3");
			Debug.LogError("Congratulations!You have been rewarded with SPEED_BALL");
			UnityAndroidExtras.instance.makeToast("Congratulations!You have been rewarded with SUPERFAST BALL",2);
			break;
		case 4:
			Store.SharedInstance.StoreBowlingUnLockList.Add(STORE.FIRE_BALL);
			PlayerPrefs.SetInt("FIRE BALL",1);
			GachaPowerUps.Instance.PowerUpPurchaseFromSomeWhere("4");
			Debug.LogError("Congratulations!You have been rewarded with FIRE_BALL");
			UnityAndroidExtras.instance.makeToast("Congratulations!You have been rewarded with FIRE BALL",2);
			break;
		case 5:
			Store.SharedInstance.StoreBowlingUnLockList.Add(STORE.BALL_MAD_UMPIRE);
			PlayerPrefs.SetInt("BOWLER REVIEW",1);
			GachaPowerUps.Instance.PowerUpPurchaseFromSomeWhere("5");
			Debug.LogError("Congratulations!You have been rewarded with BALL_MAD_UMPIRE");
			UnityAndroidExtras.instance.makeToast("Congratulations!You have been rewarded with BOWLER REVIEW",2);
			break;	
		}

	}

	void PopUp_Video_Success()
	{
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG_TOSS);
		gui.DrawTexture (192, 120, 568, 386, IMAGE_TYPE.NEW_TEX_POPUP_COMMON_BG);
		// RewardedCoins holds the reward string exactly as the video callback stored it.
		gui.Label(273,234,390,106, "Congratulations! You have been rewarded with "+RewardedCoins+" Coins", 27, Color.white, TextAnchor.UpperCenter);
		
		if (gui.Button (410, 350, 121, 67, IMAGE_TYPE.NEW_BTN_OK_NORMAL, IMAGE_TYPE.NEW_BTN_OK_ACTIVE) || gui.isBackKeyPressed) {
			gui.isBackKeyPressed = false;
			GameStates.SetCurrent_State_TO (GameStates.previousState);
		}
	}

	/// <summary>
	/// The OK button or back hides this alert by clearing isShowTeamPopUp, which SelectTeam checks
	/// on its next call.
	/// </summary>
	void AlertPopUp() {
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
		gui.DrawTexture (86, 128, 788, 367, IMAGE_TYPE.NEW_TEX_POPUP_COMMON_BG);
		gui.Label (250, 225, 492, 250, "Both team cannot be same. \n Please select another team as opponent.", 36, Color.white, TextAnchor.UpperCenter);
		if (gui.Button (405, 369, 128, 64, IMAGE_TYPE.NEW_BTN_OK_NORMAL, IMAGE_TYPE.NEW_BTN_OK_ACTIVE) || gui.isBackKeyPressed) {
			isShowTeamPopUp = false;
		}
	}

	/// <summary>
	/// Called repeatedly while team selection is active. It keeps the quick-match panel shown and
	/// copies the QM indices into playerTeamIndex and opponentTeamIndex, which QM_NextButtonClick
	/// saves. Both QM indices must be valid indexes into TeamsName.
	/// </summary>
	void SelectTeam() {
		CanvasTeam.SetActive (true);
		QM_TeamSelectPanel.SetActive (true);
		Tour_TeamSelectPanel.SetActive (false);
		QM_CoinsText.text = PlayerPrefs.GetInt ("TotalCoinsEarned") + string.Empty;
		playerTeamIndex = QM_PlayerTeamIndex;
		opponentTeamIndex = QM_OpponentTeamIndex;
		PlayerTeamName.text = TeamsName [QM_PlayerTeamIndex];
		OpponentTeamName.text = TeamsName [QM_OpponentTeamIndex];
		if (isShowTeamPopUp)
			AlertPopUp ();
	}

	public void QM_BackButtonClick() {
		MySound.playSound(SOUND_CLIP.BUTTON_CLICK, SharedInstance.transform);
		CanvasTeam.SetActive (false);
		QM_TeamSelectPanel.SetActive (false);
		Tour_TeamSelectPanel.SetActive (false);
		GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
		gui.isBackKeyPressed=false;
		isbackkey=false;
	}
	/// <summary>
	/// Identical teams only raise the alert flag and return, leaving the panels open. Otherwise it
	/// saves playerTeamIndex and opponentTeamIndex, which hold the values copied by the last
	/// SelectTeam call rather than the QM indices compared here.
	/// </summary>
	public void QM_NextButtonClick() {
		MySound.playSound(SOUND_CLIP.BUTTON_CLICK, SharedInstance.transform);
		if (QM_PlayerTeamIndex == QM_OpponentTeamIndex) {
			isShowTeamPopUp = true;
			return;
		}

		CanvasTeam.SetActive (false);
		QM_TeamSelectPanel.SetActive (false);
		Tour_TeamSelectPanel.SetActive (false);
		PlayerPrefs.SetInt ("playerTeamIndex", playerTeamIndex);
		PlayerPrefs.SetInt ("opponentTeamIndex", opponentTeamIndex);
		PlayerTeam = GetTeamInfo (playerTeamIndex);
		OpponentTeam = GetTeamInfo (opponentTeamIndex);
		GameStates.SetCurrent_State_TO (GAME_STATE.OTHER_SELECTION);
	}

}
