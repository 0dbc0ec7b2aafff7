/*
 * Drives the in-match HUD, the toss and the bat/bowl choice that follows it, along with the
 * third-umpire review overlay and the store power-up buttons. UpdateState is the per-call entry
 * point: it rebuilds the challenge objective texts, runs the current state delegate, and then
 * draws the HUD, banners, effects and achievements when their flags allow. The toss flow goes from
 * showEntireGroundView to TossScreen and then to either OpponentTossResult or
 * PlayerSelectbatting/PlayerSelectBowling. The batting side is written to PlayerPrefs under
 * DataPrefix and read back into isPlayerBatting, which most drawing branches depend on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Tossses the coin and give player control to select from bowling and batting
/// </summary>
public partial class InGamecontroller : MonoBehaviour
{
    /// <summary>
    /// Waits WaitTime seconds and then moves play on from the toss. When the player bats and Once
    /// is false, it prepares the bowler details and goes straight to the pitch view. When the
    /// player bowls and the bowler screen has not been shown yet, it hides banners, sets
    /// GameManager.stopAllCoroutine, stops GameManager's coroutines and switches to the bowler
    /// select screen. Otherwise it does nothing.
    /// </summary>
    private IEnumerator CallDelayForBatsman_EnterGround(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		if(isPlayerBatting)
		{
			if(!Once)
			{				
				BowlerScript.SharedInstance.SetBowlerDetailsObject ();
			    GameStates.SetCurrent_State_TO (GAME_STATE.INGAME);
				SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
			}
		}
		else
		{
			if(!SelectBowlerScreenAlreadyShown)
			{
				Banners.SharedInstance.DisplayBanner(BANNERS.NONE);
				GameManager.SharedInstance.stopAllCoroutine = true;
				GameManager.SharedInstance.StopAllCoroutines();
				GameManager.SharedInstance.selectBowler = true;
				GameStates.SetCurrent_State_TO (GAME_STATE.BOWLER_SELECT_SCREEN);
			}		
		}

	}
	
	
	/// <summary>
	/// Draws the third-umpire panel with NOT OUT on the left and OUT on the right. The highlighted
	/// side only blinks for show; the real ruling is made later in CallDelay_thirdUmpire from the
	/// dismissal flags.
	/// </summary>
	public void ThirdUmpireDecision()
	{
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
        gui.DrawTexture(86, 128, 788, 367, IMAGE_TYPE.NEW_TEX_PAUSE_BG);
        gui.DrawTexture(280, 210, 110, 110, IMAGE_TYPE.TEX_THIRDUMPIRE_OUT_NOTOUT_BG);
        gui.Label(242, 355, 170, 40, "NOT OUT", 36, Color.white, TextAnchor.MiddleCenter);

        gui.DrawTexture(555, 210, 110, 110, IMAGE_TYPE.TEX_THIRDUMPIRE_OUT_NOTOUT_BG);
        gui.Label(560, 355, 90, 40, "OUT", 36, Color.white, TextAnchor.MiddleCenter);
		// The counter advances once per call. decisionWaitTime % 50 < 25 highlights OUT for 25
		// calls and then NOT OUT for 25 calls. Because the counter is incremented before the test,
		// the first call gives 1 % 50 = 1, so the panel starts on OUT.
		decisionWaitTime++;
		if(decisionWaitTime%50<25)
		{
			isThirdUmpireDecision_Out = true;
		}
		else
		{
			isThirdUmpireDecision_Out = false;
		}
		
		if(!isThirdUmpireDecision_Out)
		{
            gui.DrawTexture(280, 210, 110, 110, IMAGE_TYPE.TEX_THIRDUMPIRE_NOTOUT);
		}
		else
		{
            gui.DrawTexture(555, 210, 110, 110, IMAGE_TYPE.TEX_THIRDUMPIRE_OUT);
		}
		
		// The delay coroutine starts only on the call where the counter reaches 1. Later redraws
		// do not start it again.
		if (decisionWaitTime == 1) StartCoroutine( CallDelay_thirdUmpire( 2.0f ) );
	}
	
	/// <summary>
	/// After waitTime seconds it gives the ruling. A stumping, a catch, or a review that is not
	/// flagged as a no-ball gives OUT with the out effect, and the dismissal flags are cleared.
	/// Otherwise the ball is ruled a no-ball and the no-ball flag is cleared, so the next review
	/// starts clean.
	/// </summary>
	private IEnumerator CallDelay_thirdUmpire( float waitTime ) 
	{
		yield return new WaitForSeconds(waitTime);
		
		if(isStumpedOut || isCaughtOut|| !isThirdUmpireNoBall)
		{
			isShowThirdUmpireDecision= true;
			Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_OUT);	
			Umpire.SharedInstance.setUmpireDecisionTo(UMPIRE_DECISION.OUT);
			isStumpedOut = false;
			isCaughtOut = false;
		}
		else
		{
			isShowThirdUmpireDecision = false;
			Umpire.SharedInstance.setUmpireDecisionTo(UMPIRE_DECISION.NO_BALL);
			isThirdUmpireNoBall = false;
		}
	}
	

	public void SaveData_GameModeState()
	{
		
	}
	
	public void SetWeekleyTournament ()
	{
		
	}	
	
	public void SetIPL( )
	{
		
	}

	/// <summary>
	/// Charges for the loft shot once while isLaftShot is set and isLaftButtonClicked is still
	/// false. A stored power-up is spent first. Without one it costs 100 coins, for example 250
	/// coins becomes 150. Each new total is written to its PlayerPrefs key.
	/// </summary>
	public void DisplayCoins()
	{
		if (isLaftShot && !isLaftButtonClicked && GameManager.SharedInstance.Total_PowerUp > 0) {
			isLaftButtonClicked = true;
            GameManager.SharedInstance.Total_PowerUp = GameManager.SharedInstance.Total_PowerUp - 1;
            PlayerPrefs.SetInt("Total_PowerUp", GameManager.SharedInstance.Total_PowerUp);
		} else if (isLaftShot && !isLaftButtonClicked) {
			// With no power-up and fewer than 100 coins, nothing is charged and
			// isLaftButtonClicked stays false, so the charge is tried again on the next call.
			if (GameManager.SharedInstance.Total_Coins >= 100) {
				isLaftButtonClicked = true;
				GameManager.SharedInstance.Total_Coins = GameManager.SharedInstance.Total_Coins - 100;
                PlayerPrefs.SetInt("Initial_coin", GameManager.SharedInstance.Total_Coins);
			}
		}
	}


	/// <summary>
	/// Returns how many more hits are needed to reach FinalGoal, never below zero. With a goal of
	/// 4, 1 hit gives 3 and 6 hits gives 0.
	/// </summary>
	private int HowmanyValueRequired(int FinalGoal , int CurrentValue)
	{
		int remaining = FinalGoal - CurrentValue;
		if(remaining < 0)
		{
			remaining = 0;
		}
		return remaining;
	}



	public void UpdateState() 
	{
		
		// Rebuilt on every call so the counts shown always reflect the current match.
		// Remaining-count lines use HowmanyValueRequired, while hat-trick and partnership lines
		// show the raw count against a fixed target.
		ObjectiveTexts = new string[]{"4's Needed = "+ HowmanyValueRequired(2 , fourHitCount_SC_FIRST) +"\r\n6's Needed = "+ HowmanyValueRequired(2,sixHitCount_SC_FIRST) ,
			"4's Needed = "+  HowmanyValueRequired(4 , fourHitCount_SC_FIRST) +"\r\n6's Needed = "+ HowmanyValueRequired(3,sixHitCount_SC_FIRST),
			"4's Needed = "+  HowmanyValueRequired(5 , fourHitCount_SC_FIRST) +"\r\n6's Needed = "+ HowmanyValueRequired(3,sixHitCount_SC_FIRST),
			"Hattrick of 4's = "+ FourHatrickCount + " / 1" + "\r\nPartnership Runs = " + MatchPartnerShip + " / 45" ,
			"Hattrick of 6's = "+ SixHatrickCount+ " / 1"  + "\r\nPartnership Runs = " + MatchPartnerShip + " / 50",
			"Hattrick of 4's = "+ FourHatrickCount+ " / 1"  + "\r\nHattrick of 6's = "+ SixHatrickCount+ " / 1",
			"Hattrick of 4's = "+ FourHatrickCount+ " / 2"  + "\r\nPartnership Runs = " + MatchPartnerShip + " / 50",
			"Hattrick of 6's = "+ SixHatrickCount+ " / 2"  + "\r\nIndividual Batsman Runs = 50",
			"Individual Batsman Runs = 50"  + "\r\nPartnership Runs = " + MatchPartnerShip + " / 60",
			"4's Needed = "+ HowmanyValueRequired(10 , fourHitCount_SC_FIRST)  + "\r\nIndividual Batsman Runs = 50",
			"Hattrick of 4's = "+ FourHatrickCount+ " / 3"  + "\r\nIndividual Batsman Runs = 50",
			"Hattrick of 4's = "+ FourHatrickCount+ " /1"  + "\r\nHattrick of 6's = "+ SixHatrickCount+ " / 3",
			"6's Needed = "+ HowmanyValueRequired(10 , sixHitCount_SC_FIRST) + "\r\nIndividual Batsman Runs = 50",
			"2 Batsman Individual Score = 25"  + "\r\nIndividual Batsman Runs = 50",
			"Six 6's in One Over"  + "\r\nPartnership Runs = " + MatchPartnerShip + " / 75",
			"2 Batsman Individual Score = 25"  + "\r\nIndividual Batsman Runs = 50",
			"Six 4's in One Over"  + "\r\nPartnership Runs = " + MatchPartnerShip + " / 80",
			"Individual Batsman Runs = 75"  + "\r\nHattrick of 6's = "+ SixHatrickCount+ " / 3",
			"4's Needed = "+ HowmanyValueRequired(8 , fourHitCount_SC_FIRST)  + "\r\n6's Needed = "+ HowmanyValueRequired(10 , sixHitCount_SC_FIRST)  ,
			"Individual Batsman Runs = 75"  + "\r\nPartnership Runs = "  + MatchPartnerShip + " / 80"
		};
		
		// Before the ball is bowled the indicator is still drawn, but with ShowIndicator set to
		// false.
		if ((this.currentState == INGAME_STATES.READY_TO_PLAY) || (this.currentState == INGAME_STATES.START_BOWLING)) {
			BallIndicatorScript.SharedInstance.DisplayIndicator ();
			BallIndicatorScript.SharedInstance.ShowIndicator = false;
		}

		// Flushes pending PlayerPrefs writes, including those made by DisplayCoins and
		// Load_Star_For_Subchallenges.
		PlayerPrefs.Save();

		// _currentState is the delegate for the active in-game state, such as TossScreen or
		// TossResult. A null delegate is skipped.
		if( _currentState != null ) _currentState( );
		
		// Calls chekForTimeScale only when GameManager expects normal speed but Unity's time scale
		// is currently 0.
		if (GameManager.SharedInstance.TimeScale == 1.0f && Time.timeScale == 0f) {
			chekForTimeScale ();	
		}
		
		if (isDisplayHud) {			
			DisplayCoins ();
			DisplayHUD ();
			GameManager.SharedInstance.GetBatIcon ();
			if (BatsmanScript.SharedInstance != null) {
				BatsmanScript.SharedInstance.BatsManOnGUI ();	
			}
		}
		
		// Fun mode never shows banners or achievements.
		if (!GameManager.SharedInstance.isFunMode&&Banners.SharedInstance.showBanner) {
			Banners.SharedInstance.BannersGUI ();
		}
		
		if (Effects.SharedInstance != null && Effects.SharedInstance.showEffect)
		{			
			Effects.SharedInstance.EffectsGUI ();	
		}
		
		if (!GameManager.SharedInstance.isFunMode && Achievement.SharedInstance != null && Achievement.SharedInstance.showAchievement) {
			Achievement.SharedInstance.AchievementsGUI ();
		}
	}


    /// <summary>
    /// Records the best star count for the selected sub-challenge. Options 0 to 14 map to keys
    /// SC_First_StarCount1 to SC_First_StarCount15. A key is written only when the new count is
    /// higher than the stored one, so a worse run never lowers it. Any other option index writes
    /// nothing.
    /// </summary>
    public void Load_Star_For_Subchallenges ()
	{
		switch (SwipeScrollableObjects2.currentSelectedOption) {
		case 0: 
			if (PlayerPrefs.GetInt ("SC_First_StarCount1") < SharedInstance.SC1_First_StarCounter) {
				PlayerPrefs.SetInt ("SC_First_StarCount1", SharedInstance.SC1_First_StarCounter);
			}
			break;
		case 1: 
			if (PlayerPrefs.GetInt ("SC_First_StarCount2") < SharedInstance.SC1_Second_StarCounter) {
				PlayerPrefs.SetInt ("SC_First_StarCount2", SharedInstance.SC1_Second_StarCounter);
			}
			break;
		case 2: 
			if (PlayerPrefs.GetInt ("SC_First_StarCount3") < SharedInstance.SC1_Third_StarCounter) {
				PlayerPrefs.SetInt ("SC_First_StarCount3", SharedInstance.SC1_Third_StarCounter);
			}
			break;
		case 3: 
			if (PlayerPrefs.GetInt ("SC_First_StarCount4") < SharedInstance.SC1_Four_StarCounter) {
				PlayerPrefs.SetInt ("SC_First_StarCount4", SharedInstance.SC1_Four_StarCounter);
			}
			break;
		case 4: 
			if (PlayerPrefs.GetInt ("SC_First_StarCount5") < SharedInstance.SC1_Five_StarCounter) {
				PlayerPrefs.SetInt ("SC_First_StarCount5", SharedInstance.SC1_Five_StarCounter);
			}
			break;
		case 5: 
			if (PlayerPrefs.GetInt ("SC_First_StarCount6") < SharedInstance.SC1_Six_StarCounter) {
				PlayerPrefs.SetInt ("SC_First_StarCount6", SharedInstance.SC1_Six_StarCounter);
			}
			break;
		case 6: 
			if (PlayerPrefs.GetInt ("SC_First_StarCount7") < SharedInstance.SC1_Seven_StarCounter) {
				PlayerPrefs.SetInt ("SC_First_StarCount7", SharedInstance.SC1_Seven_StarCounter);
			}
			break;
		case 7: 
			if (PlayerPrefs.GetInt ("SC_First_StarCount8") < SharedInstance.SC1_Eight_StarCounter) {
				PlayerPrefs.SetInt ("SC_First_StarCount8", SharedInstance.SC1_Eight_StarCounter);
			}
			break;
		case 8: 
			if (PlayerPrefs.GetInt ("SC_First_StarCount9") < SharedInstance.SC1_Nine_StarCounter) {
				PlayerPrefs.SetInt ("SC_First_StarCount9", SharedInstance.SC1_Nine_StarCounter);
			}
			break;
		case 9: 
			if (PlayerPrefs.GetInt ("SC_First_StarCount10") < SharedInstance.SC1_Ten_StarCounter) {
				PlayerPrefs.SetInt ("SC_First_StarCount10", SharedInstance.SC1_Ten_StarCounter);
			}
			break;
		case 10: 
			if (PlayerPrefs.GetInt ("SC_First_StarCount11") < SharedInstance.SC1_Eleven_StarCounter) {
				PlayerPrefs.SetInt ("SC_First_StarCount11", SharedInstance.SC1_Eleven_StarCounter);
			}
			break;
		case 11: 
			if (PlayerPrefs.GetInt ("SC_First_StarCount12") < SharedInstance.SC1_Tweleve_StarCounter) {
				PlayerPrefs.SetInt ("SC_First_StarCount12", SharedInstance.SC1_Tweleve_StarCounter);
			}
			break;
		case 12: 
			if (PlayerPrefs.GetInt ("SC_First_StarCount13") < SharedInstance.SC1_Thirteen_StarCounter) {
				PlayerPrefs.SetInt ("SC_First_StarCount13", SharedInstance.SC1_Thirteen_StarCounter);
			}
			break;
		case 13: 
			if (PlayerPrefs.GetInt ("SC_First_StarCount14") < SharedInstance.SC1_Fourteen_StarCounter) {
				PlayerPrefs.SetInt ("SC_First_StarCount14", SharedInstance.SC1_Fourteen_StarCounter);
			}
			break;
		case 14:
			if (PlayerPrefs.GetInt ("SC_First_StarCount15") < SharedInstance.SC1_Fifteen_StarCounter) {
				PlayerPrefs.SetInt ("SC_First_StarCount15", SharedInstance.SC1_Fifteen_StarCounter);
			}
			break;
		}
	}


	public void DisplayHUD()
	{
		// During play the ball indicator is shown. During the umpire decision and before the ball
		// it is hidden; READY_TO_PLAY draws it with ShowIndicator false.
		if (this.currentState != INGAME_STATES.UMPIRE_DECISION && this.currentState != INGAME_STATES.START_BOWLING &&
			this.currentState != INGAME_STATES.READY_TO_PLAY)
		{			
			BallIndicatorScript.SharedInstance.DisplayIndicator ();
			BallIndicatorScript.SharedInstance.ShowIndicator = true;
			
		}
		if ((this.currentState == INGAME_STATES.READY_TO_PLAY)) {
			BallIndicatorScript.SharedInstance.DisplayIndicator ();
			BallIndicatorScript.SharedInstance.ShowIndicator = false;
		}
		
		if (GameManager.SharedInstance.isFunMode)
		{
			gui.Label(630f, 45f, 500f, 200f, "CURRENT : " + no_FunBallsPlayed.ToString () + "/" + CurrentMatchRuns,
			          20);

			// The best score line appears only when both the stored balls and the stored runs are
			// above zero.
			if (no_oldFunBallPlayed > 0 && no_oldMatchRuns > 0)
			{
				gui.Label(630f, 20f, 500f, 200f, "YOUR BEST :  " + no_oldFunBallPlayed + "/" + no_oldMatchRuns,
				          20);
			}
		}
		else
		{
			if((isPlayerBatting) && showLaftButton)
			{
				// The loft button appears only after this counter passes 40 calls while batting.
				waitforsometime++;
				if(waitforsometime > 40)
				{
					// While the loft hand tutorial is active, the button is drawn highlighted and
					// is not clickable.
					if (BatsManHandTutorial.Instance.ActivateLoft)
					{
						gui.DrawTexture(850, 350, 90, 96,IMAGE_TYPE.BTN_LOFT_ACTIVE);
					}
					else if (GameManager.SharedInstance.isButtonMode) // Button Mode to perform loft shot
					{
						// With the vampire batsman power in use, every shot is forced to be a
						// loft, and the toggle is not drawn.
						if(SharedInstance.use_Power_VampireBatsMan) {
							isLaftShot = true;
						} else {
							isLaftShot = gui.ToggleButton(850,350,96,96,IMAGE_TYPE.BTN_LOFT_NORMAL,IMAGE_TYPE.BTN_LOFT_ACTIVE,isLaftShot);
						}
					}
					else
					{
						if(SharedInstance.use_Power_VampireBatsMan)
						{
							isLaftShot = true;
						}
						else
						{
							isLaftShot = gui.ToggleButton(850,350,96,96,IMAGE_TYPE.BTN_LOFT_NORMAL,IMAGE_TYPE.BTN_LOFT_ACTIVE,isLaftShot);
						}
					}
				}
			}
			else
			{
				playSoundOnce = false;
			}

			// The bowler's side toggle is shown only when the player bowls and GameManager.moveOut
			// is -1, and only after more than 10 calls of waiting. It shares the screen spot used
			// by the loft button, which appears only while batting.
			if(!isPlayerBatting && showSideSelectionBtn &&  GameManager.SharedInstance.moveOut == -1)
			{
				waittoChangeSide++;
				if(waittoChangeSide >10)
				{
					isLeftSideBowler = gui.ToggleButton(850, 350, 92,147,IMAGE_TYPE.BTN_LEFT_SIDE_ACTIVE,IMAGE_TYPE.BTN_RIGHT_SIDE_ACTIVE,isLeftSideBowler);
					
				}
			}


			gui.DrawTexture(5f, 575f, 225f, 60f, IMAGE_TYPE.TEX_HUD_SCORE_BOARD);
			gui.Label(35, 575, 238, 65, CountryNamesNEW[isPlayerBatting ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex], 22, Color.white);

			// Negative runs are clamped to 0 before they are displayed.
			if (CurrentMatchRuns < 0) { CurrentMatchRuns = 0;}

            gui.Label(162f, 575f, 238f, 65f, CurrentMatchRuns + "/" + WicketCount, 22, Color.white);
            gui.Label(30f, 602f, 238f, 65f, "Overs", 22, GameManager.SharedInstance.newPlayerFontColor);
            gui.Label(158f, 602f, 238f, 65f, NoOfOversDone + "." + goodBallCnt, 22, GameManager.SharedInstance.newPlayerFontColor);

            // The 22-pixel-wide group clips a 66-pixel bat strip. Shifting it by -22 * BatNo shows
            // one 22-pixel frame; with BatNo 1 the strip starts at -22, so the middle frame shows.
            gui.BeginGroup(638, 50, 22, 27, string.Empty);
            gui.DrawTexture((-22 * GameManager.SharedInstance.BatNo), 0, 66, 27, IMAGE_TYPE.TEX_SPRITE_BAT);
            gui.EndGroup();			

			// When bowling with field selection enabled, the arrows cycle through
			// FieldingPositions.Length / 2 setups and wrap at both ends. With a length of 20, that
			// gives 10 setups: left from 0 goes to 9 and right from 9 goes to 0. spawnFielders is
			// called after each change.
			if (!isPlayerBatting && isEnableFieldingSelection) {
				gui.Label(62f, 132f, 114f, 100f, FieldingType [FieldingIndex], 
				          18, Color.white, TextAnchor.MiddleCenter);
				if(Screen.width > 1024)
				{
					if (gui.Button(23, 167, 31, 36, IMAGE_TYPE.BTN_INGAME_LEFT_ARROW_NORMAL, IMAGE_TYPE.BTN_INGAME_LEFT_ARROW_ACTIVE, false)) {
						FieldingIndex--;
						if (FieldingIndex < 0) {
							FieldingIndex = FieldingPositions.Length / 2 - 1;
						}
						spawnFielders ();
					}
					
					if (gui.Button (192, 167, 31, 36, IMAGE_TYPE.BTN_INGAME_RIGHT_ARROW_NORMAL, IMAGE_TYPE.BTN_INGAME_RIGHT_ARROW_ACTIVE, false)) {
						FieldingIndex++;
						if (FieldingIndex >= FieldingPositions.Length / 2) {
							FieldingIndex = 0;
						}
						spawnFielders ();
					}
				}
				else
				{
					if (gui.Button(23, 167, 31, 36, IMAGE_TYPE.BTN_INGAME_LEFT_ARROW_NORMAL, IMAGE_TYPE.BTN_INGAME_LEFT_ARROW_ACTIVE, false)) {
						FieldingIndex--;
						if (FieldingIndex < 0) {
							FieldingIndex = FieldingPositions.Length / 2 - 1;
						}
						spawnFielders ();
					}
					
					if (gui.Button (192, 167, 31, 36, IMAGE_TYPE.BTN_INGAME_RIGHT_ARROW_NORMAL, IMAGE_TYPE.BTN_INGAME_RIGHT_ARROW_ACTIVE, false)) {
						FieldingIndex++;
						if (FieldingIndex >= FieldingPositions.Length / 2) {
							FieldingIndex = 0;
						}
						spawnFielders ();
					}
				}
			}
			
			displayStorePowersBtn ();
		}
	}
	
	/// <summary>
	/// Draws one button per unlocked power for the current side, laid out right to left from x =
	/// 900 in steps of 55 (900, 845, 790 and so on). Each button image is offset from the spring
	/// bat images by twice the power's STORE value, so the enum order has to match the image order.
	/// </summary>
	void displayStorePowersBtn()
	{
		if (isPlayerBatting) {
			for (int i =0,powerCount=Store.SharedInstance.StoreBattingUnLockList.Count;i<powerCount;i++) {
				int k = (int)Store.SharedInstance.StoreBattingUnLockList[i]*2;
				// The active image is shown and a click is accepted only while isSelectPowerUp is
				// true. Clearing the flag on use means only one power can be used until something
				// sets it again.
				if (gui.Button(895- i*55 +5 , 96, 55, 55, IMAGE_TYPE.BTN_SPRING_BAT_NORMAL + k, 
				               (!isSelectPowerUp? IMAGE_TYPE.BTN_SPRING_BAT_NORMAL + k:IMAGE_TYPE.BTN_SPRING_BAT_ACTIVE + k), false) && isSelectPowerUp) 
				{
					isSelectPowerUp = false;
					enableStorePower (Store.SharedInstance.StoreBattingUnLockList [i]);
					Debug.LogError("Batting "+ Store.SharedInstance.StoreBattingUnLockList[i]);
					switch (Store.SharedInstance.StoreBattingUnLockList[i]) {
						case STORE.SPRING_BAT:
						// UsedPower codes 0 to 2 are the batting powers and 3 to 5 the bowling
						// powers. RemovePowerUps is called after each code is set.
						GachaPowerUps.Instance.UsedPower = 0;
						GachaPowerUps.Instance.RemovePowerUps ();
						break;
						case STORE.VAMPIRE_BATSMAN:
						GachaPowerUps.Instance.UsedPower = 1;
						GachaPowerUps.Instance.RemovePowerUps ();
						break;
						case STORE.BAT_MAD_UMPIRE:
						GachaPowerUps.Instance.UsedPower = 2;
						GachaPowerUps.Instance.RemovePowerUps ();
						break;
					}

					// The used power is taken off the unlocked list, and powerCount is refreshed
					// so the loop bound matches the shorter list.
					Store.SharedInstance.StoreBattingUnLockList.RemoveAt (i);
					powerCount = Store.SharedInstance.StoreBattingUnLockList.Count;i=0;
				}
			}
		}
		
		else
		{
			for (int i =0,powerCount=Store.SharedInstance.StoreBowlingUnLockList.Count;i<powerCount;i++) {
				int k = (int)Store.SharedInstance.StoreBowlingUnLockList[i]*2;
				if (gui.Button(895- i*55 +5 , 96, 55, 55, IMAGE_TYPE.BTN_SPRING_BAT_NORMAL + k, 
				               (!isSelectPowerUp? IMAGE_TYPE.BTN_SPRING_BAT_NORMAL + k:IMAGE_TYPE.BTN_SPRING_BAT_ACTIVE + k), false) && isSelectPowerUp) 
				{
					isSelectPowerUp = false;
					enableStorePower (Store.SharedInstance.StoreBowlingUnLockList [i]);
					switch (Store.SharedInstance.StoreBowlingUnLockList[i]) {
						case STORE.SPEED_BALL:
						GachaPowerUps.Instance.UsedPower = 3;
						GachaPowerUps.Instance.RemovePowerUps ();
						break;
						case STORE.FIRE_BALL:
						GachaPowerUps.Instance.UsedPower = 4;
						GachaPowerUps.Instance.RemovePowerUps ();
						break;
						case STORE.BALL_MAD_UMPIRE:
						GachaPowerUps.Instance.UsedPower = 5;
						GachaPowerUps.Instance.RemovePowerUps ();
						break;
					}
					Store.SharedInstance.StoreBowlingUnLockList.RemoveAt (i);
					powerCount = Store.SharedInstance.StoreBowlingUnLockList.Count;i=0;
				}
			}
		}
	}
	
	/// <summary>
	/// Turns on the flag for the chosen power when the store reports it as unlocked, and then locks
	/// it. This order matters: calling Lock first would make isUnLock report the power as locked
	/// and leave the flag off.
	/// </summary>
	private void enableStorePower(STORE storeId)
	{
		switch (storeId) {
		case STORE.SPRING_BAT:
			use_Power_SpringBat = Store.SharedInstance.isUnLock(storeId);
			
			break;
		case STORE.VAMPIRE_BATSMAN:
			use_Power_VampireBatsMan = Store.SharedInstance.isUnLock(storeId);
			
			// The vampire batsman turns off the runner's collider and character controller.
			Runner.SharedInstance.transform.GetComponent<Collider>().enabled= false;
			Runner.SharedInstance.transform.GetComponent<CharacterController>().enabled= false;
			break;
		case STORE.BAT_MAD_UMPIRE:
			use_Power_BatMadUmpire = Store.SharedInstance.isUnLock(storeId);
			break;
		case STORE.FIRE_BALL:
			use_Power_FireBall = Store.SharedInstance.isUnLock(storeId);
			
			break;
		case STORE.SPEED_BALL:
			use_Power_SpeedBall = Store.SharedInstance.isUnLock(storeId);
			break;
		case STORE.BALL_MAD_UMPIRE:
			use_Power_BallMadUmpire = Store.SharedInstance.isUnLock(storeId);
			break;
		}

		// Lock player powerUp
		Store.SharedInstance.Lock (storeId);
	}
	
	/// <summary>
	/// Shows the run rate panel, resets its slide offset to 0 and recalculates the required rate.
	/// moveUpRunRate only clears moveDown and leaves showRunRate set.
	/// </summary>
	public void movedownRunRate() 
	{
		showRunRate = true;
		moveDown = true;
		runRateOffset = 0;
		CalculateRequiredRunRate ();
	}
	
	public void moveUpRunRate() 
	{
		moveDown = false;
	}
	
	public void showEntireGroundView()
	{
		// The continue button or the back key leads to the toss for batting/bowling or tournament
		// play, and otherwise to the target screen.
		if (gui.Button(847f, 572f, 96f, 68f, IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL,IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE,false) || gui.isBackKeyPressed) 
		{
			if(SharedInstance.isBattingBowling || GameManager.SharedInstance.isPlayingTournament) {
				SharedInstance.setCurrentInGameStateTo(INGAME_STATES.TOSS_SCREEN);				
			} else {
				SharedInstance.setCurrentInGameStateTo(INGAME_STATES.TARGET_SCREEN);
			}

			// Both back-key flags are cleared so the screen that opens next does not act on the
			// same press.
			gui.isBackKeyPressed = false; GameManager.SharedInstance.isbackkey = false; 
		}
	}


		
	private void TossScreen()
	{
		// The back key is cleared on every call, so it cannot skip the toss.
		gui.isBackKeyPressed = false; GameManager.SharedInstance.isbackkey = false;
		Effects.SharedInstance.DisplayEffect (EFFECTS.NONE);

		// The toss result shows once the umpire's toss animation has finished, or earlier if
		// continue is tapped. If the umpire object is null, only the button moves on.
		if (TossUmpireObject != null && !TossUmpireObject.GetComponent<Animation>().isPlaying) 
		{
			setCurrentInGameStateTo (INGAME_STATES.TOSS_RESULT);
		}
		else if (gui.Button (847f, 572f, 96f, 68f, IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE,false))
		{
			setCurrentInGameStateTo(INGAME_STATES.TOSS_RESULT);
		}

	}

	/// <summary>
	/// After waitTime seconds, both captains' child animations are stopped and played again, so
	/// each restarts from the beginning.
	/// </summary>
	private IEnumerator CallDelay(float waitTime) 
	{
		yield return new WaitForSeconds(waitTime);
		TossPlayerCaptain.transform.GetChild(0).GetComponent<Animation>().Stop();
		TossOpponentCaptain.transform.GetChild(0).GetComponent<Animation>().Stop();
		TossPlayerCaptain.transform.GetChild(0).GetComponent<Animation>().Play();
		TossOpponentCaptain.transform.GetChild(0).GetComponent<Animation>().Play();
	}
	
	
	/// <summary>
	/// Runs the toss when the opponent wins it, switching the state delegate to TossResult.
	/// Random.Range(0,100) returns 0 to 99, so values 0 to 39 (40%) make the opponent bowl and the
	/// player bat; the other 60% make the opponent bat.
	/// </summary>
	internal void OpponentTossResult()
	{
		_currentState = TossResult;
		playerWinToss = false;
		
		if(Random.Range(0,100)<40)
		{
			opponentSelectToBat = false;
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",1);
		}
		else
		{
			opponentSelectToBat = true;
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",0);
		}

	
		// Reads the stored side back so isPlayerBatting matches PlayerPrefs.
		isPlayerBatting =   (PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting")==0)?false:true;
		
		// playerWinToss was cleared just above, so batsman selection is always scheduled with a
		// delay of 4.
		if (!playerWinToss)
		{
			GameManager.SharedInstance.selectBatsman = true;
			showPlayerSelectScreenAtStart = true;
			setCurrentInGameStateAfter(INGAME_STATES.START_BATSMAN_SELECT_SCREEN, 4);
		}
		
		m_isPopupActive = false;
	}
	
	public void Update() {
		if (Input.GetMouseButtonDown(1)) {
			
		}
	}
	
	/// <summary>
	/// Stores the player's choice to bat and reads it back, so isPlayerBatting and the stored value
	/// agree before the batsman select screen opens.
	/// </summary>
	public void PlayerSelectbatting()
	{
		PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",1);		
		isPlayerBatting =   (PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting")==0)?false:true;
		if(isPlayerBatting)
		{
			setCurrentInGameStateTo(INGAME_STATES.START_BATSMAN_SELECT_SCREEN);
		}
		else
		{
			BowlerScript.SharedInstance.SetBowlerDetailsObject ();
			GameStates.SetCurrent_State_TO (GAME_STATE.INGAME);
			SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
		}
	}
	
	/// <summary>
	/// Stores the player's choice to bowl, reads it back, and moves the game to the STORE_AND_AD
	/// state.
	/// </summary>
	public void PlayerSelectBowling()
	{
		PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",0);
		
		isPlayerBatting =   (PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting")==0)?false:true;
		
		if(!isPlayerBatting)
		{
			GameStates.SetCurrent_State_TO (GAME_STATE.STORE_AND_AD);		
		}
		else
		{
			setCurrentInGameStateTo(INGAME_STATES.START_BATSMAN_SELECT_SCREEN);
		}
	}
}
