/*
 * Draws the innings-break scorecard, the return-to-menu confirmation and the match-result screen
 * through immediate-mode gui calls, and moves the game to its next state when a button is pressed.
 * InningsEnd builds sorted batting and bowling lists once, keeps them in fields until Continue
 * nulls them, and then hands control to InGamecontroller.SetInningEndVariables. GameDecision runs
 * a one-time block guarded by OncePerGameDecision. On each call it then picks the result artwork
 * and margin text from isMatchDraw, isPlayerTeamWin, isPlayerBatting and
 * playerTournamentRoundIndex, and on Continue it advances the tournament or returns to the main
 * menu. The persisted b_TournamentWinCountStatus key keeps the same match from advancing the win
 * count and round index twice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RGPlugins;
using GreedyGame.Runtime;
	
public partial class GameManager : MonoBehaviour 
{ 
	/// <summary>
	/// Each gui call draws only for the current pass, so the whole screen is redrawn on every call.
	/// The two cached sorted lists are the only state carried between calls.
	/// </summary>
	void InningsEnd()
	{
		gui.DrawTexture(0.0f,0.0f,960.0f,640.0f, IMAGE_TYPE.TEX_COMMON_BG);
		gui.DrawTexture(26.0f,5.0f,886.0f,500.0f,IMAGE_TYPE.NEW_TEX_INNINGSEND_BG);
		gui.Label(83.0f,95.0f,360.0f,40.0f,""+TEAMS[playerTeamIndex],34,Color.white,TextAnchor.MiddleCenter);
		gui.Label(500.0f,95.0f,360.0f,40.0f,""+TEAMS[opponentTeamIndex],34,Color.white,TextAnchor.MiddleCenter);
		gui.Label(243.0f,142.0f,600.0f,40.0f, InGamecontroller.SharedInstance.TotalOversToPlay +" Overs Match At Feroz Shah Kotla, Delhi",24,newPlayerFontColor);



		// The upper row shows the side that has just batted. The flag image is found by offsetting
		// IMAGE_TYPE.TEX_INDIA_FLAG by the team index, so flag entries must follow the same order
		// as TEAMS.
		if(InGamecontroller.SharedInstance.isPlayerBatting)
		{
			gui.DrawTexture(100.0f,173.0f,70.0f,92.0f,IMAGE_TYPE.TEX_INDIA_FLAG+playerTeamIndex);
			gui.Label(182.0f,188.0f,350.0f,42.0f,""+TEAMS[playerTeamIndex],36,Color.white,TextAnchor.MiddleLeft);
		}
		else
		{	
			gui.DrawTexture(100.0f,173.0f,70.0f,92.0f,IMAGE_TYPE.TEX_INDIA_FLAG+opponentTeamIndex);
			gui.Label(182.0f,188.0f,350.0f,42.0f,""+TEAMS[opponentTeamIndex],28,Color.white,TextAnchor.MiddleLeft);
		}
		// Run rate is runs divided by completed overs plus the balls of the current over over 6.
		// For example, 45 runs after 4 overs and 3 good balls gives 45 / 4.5 = 10.0. With no ball
		// bowled the divisor is 0, and float division gives a non-finite value instead of
		// throwing.
		gui.Label(552.0f,191.0f,652.0f,32.0f,"R/R :  "+( InGamecontroller.SharedInstance.CurrentMatchRuns / (InGamecontroller.SharedInstance.NoOfOversDone + InGamecontroller.SharedInstance.goodBallCnt / 6f)).ToString("f1"),22,Color.white);
		gui.Label(667.0f,191.0f,652.0f,32.0f,InGamecontroller.SharedInstance.TotalOversToPlay +" Overs",22,Color.white);
		



		gui.Label(775.0f,190.0f,652.0f,37.0f,""+InGamecontroller.SharedInstance.CurrentMatchRuns +"/"+ InGamecontroller.SharedInstance.WicketCount,23,Color.white);
		
		
		// The lower row swaps the teams from the upper row and shows the side that will chase.
		if( InGamecontroller.SharedInstance.isPlayerBatting)
		{
			gui.DrawTexture(95.0f,360.0f,70.0f,92.0f, IMAGE_TYPE.TEX_INDIA_FLAG + opponentTeamIndex);
			gui.Label(177.0f,382.0f,350.0f,42.0f, ""+TEAMS[ opponentTeamIndex],36,Color.white,TextAnchor.MiddleLeft);
		}
		else
		{
			gui.DrawTexture(95.0f,360.0f,70.0f,92.0f, IMAGE_TYPE.TEX_INDIA_FLAG + playerTeamIndex);	
			gui.Label(177.0f,382.0f,350.0f,42.0f,""+TEAMS[playerTeamIndex] ,36,Color.white,TextAnchor.MiddleLeft);
		}



		gui.BeginGroup(60.0f,260.0f,815.0f,220.0f," ");
		// The lists are rebuilt only while both are null, which is the first draw after Continue
		// cleared them. The batting side comes from the saved isPlayerBatting pref, where 0 means
		// the opponent batted, not from the controller flag.
		if(playerSortedBattingTeamList == null && playerSortedBowlingTeamList == null)
		{
			playerSortedBattingTeamList = new List<Player_Details>();
			playerSortedBowlingTeamList = new List<Player_Details>();	
			
			foreach (Player_Details player in (PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 0)? OpponentTeam : PlayerTeam)
			{
				playerSortedBattingTeamList.Add(player);
			}

			// The bowling list takes the other team and leaves out players whose BowlerBowlingType
			// is NONE, so it can hold fewer than three entries.
			foreach (Player_Details player in (PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 1)? OpponentTeam : PlayerTeam)
			{
				if(player.BowlerBowlingType != BOWLER_TYPE.NONE)
					playerSortedBowlingTeamList.Add(player);
			}

			playerSortedBattingTeamList.Sort(Player_Details.CompareByRuns);
			playerSortedBowlingTeamList.Sort(Player_Details.CompareByWickets);
			
			
		}
		// Three rows are drawn, 32 units apart. The Count checks skip rows when a list is shorter
		// than three.
		for(int i = 0 ; i< 3 ; i++)
		{
			if(i < playerSortedBattingTeamList.Count)
			{
				gui.Label(106.0f, 8.0f + (32 * i), 200.0f, 40.0f, ""+ playerSortedBattingTeamList[i].Name,22, Color.white);
				gui.Label(359.0f, 8.0f + (32 * i), 150.0f, 40.0f, "" + playerSortedBattingTeamList[i].BatsmanRuns + "(" +  playerSortedBattingTeamList[i].BallsPlayed + ")",22, Color.white);
			}
			if(i < playerSortedBowlingTeamList.Count)
			{
				gui.Label(451.0f, 8.0f + (32 * i), 200.0f, 40.0f, ""+ playerSortedBowlingTeamList[i].Name,22, Color.white);
				gui.Label(709.0f, 8.0f + (32 * i), 150.0f, 40.0f, "" + playerSortedBowlingTeamList[i].Wickets, 22, Color.white);
			}
		}
		gui.EndGroup();
		
		// The chasing side is the team that did not bat: pref 0 names the player team. The target
		// is the runs scored plus one, so 159 runs shows "Need 160".
		gui.Label(194.0f,426.0f,567.0f,50.0f, TEAMS[((PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 0)? playerTeamIndex : opponentTeamIndex)]+" Need "+ (InGamecontroller.SharedInstance.CurrentMatchRuns +1) +" Runs to Win",23,Color.white,TextAnchor.MiddleCenter);
		// The required rate divides the target by the full TotalOversToPlay. For example, 160 over
		// 20 overs gives 8.0.
		gui.Label(245.0f,462.0f,450.0f,40.0f,"Required R/R : "+ ((InGamecontroller.SharedInstance.CurrentMatchRuns +1) / (float) InGamecontroller.SharedInstance.TotalOversToPlay).ToString("f1"), 23,Color.white,TextAnchor.MiddleCenter);
		
		// Continue, or the back key, clears both back-key flags and nulls the lists so the next
		// innings break rebuilds them, then passes control to the controller.
		if(gui.Button(847.0f,572.0f,96.0f,68.0f,IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL,IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE) || gui.isBackKeyPressed == true)
		{
			gui.isBackKeyPressed = false;
			isbackkey = false;
			playerSortedBattingTeamList.Clear();
			playerSortedBowlingTeamList.Clear();
			playerSortedBattingTeamList = null;
			playerSortedBowlingTeamList = null;
			InGamecontroller.SharedInstance.SetInningEndVariables();
		}
	}

	/// <summary>
	/// This is called by name through Invoke in Pause_Main_Menu, so renaming it breaks that call
	/// without a compile error.
	/// </summary>
	public void	DelayLoad(){
		GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
	}
	/// <summary>
	/// Frame time builds up in secToLoad. Each time it passes 0.05 s, one more dot is added and the
	/// timer restarts. Once Count reaches 3 the text stays at three dots until Reset sets Count
	/// back to 0, so the default case is never reached.
	/// </summary>
	void ShowLoadingAnim(){
		secToLoad += Time.deltaTime;
		if (secToLoad > 0.05f && Count < 3) {
			switch (Count) {
			case 0:
				LoadingText = "LOADING.";
				break;
			case 1:
				LoadingText = "LOADING..";
				break;
			case 2:
				LoadingText = "LOADING...";
				break;
			default:
				break;
			}
			secToLoad = 0.0f;
			Count++;
		}
	}
	void Reset(){
		secToLoad = 0.0f;
		Count = 0;
	}

	void Pause_Main_Menu()
	{
		gui.DrawTexture(0.0f,0.0f,960.0f,640.0f, IMAGE_TYPE.TEX_COMMON_BG_TOSS);
		gui.DrawTexture(86.0f,128.0f,788.0f,367.0f,IMAGE_TYPE.NEW_TEX_POPUP_COMMON_BG);
		if(isPlayingTournament)
		{
			gui.Label(240.0f,225.0f,480.0f,250.0f, "DO YOU WANT TO RETURN TO MAIN MENU?",36,Color.white,TextAnchor.UpperCenter);
		}
		else
		{
			gui.Label(240.0f,225.0f,480.0f,250.0f, "DO YOU WANT TO RETURN TO MAIN MENU?",36,Color.white,TextAnchor.UpperCenter);
		}
		
		// Yes stores a flag for the menu's save-data popup, draws the loading text, starts loading
		// MainMenu and saves. Time scale is restored before Invoke, because Invoke runs on scaled
		// time and would not fire while the game is paused at scale 0.
		if(gui.Button(194.0f,369.0f,159.0f,80.0f, IMAGE_TYPE.NEW_BTN_YES_NORMAL,IMAGE_TYPE.NEW_BTN_YES_ACTIVE))
		{
			ShowLoadingAnim();
			PlayerPrefs.SetInt(DataPrefix + "isShowGameSaveDataPopup",1);
			gui.DrawTexture(0.0f,0.0f,960.0f,640.0f, IMAGE_TYPE.TEX_COMMON_BG_TOSS);
			gui.Label(418.0f,265.0f,187.0f,55.0f, LoadingText,34,Color.white,TextAnchor.MiddleCenter);
			gui.DrawTexture(0.0f,0.0f,960.0f,640.0f, IMAGE_TYPE.TEX_COMMON_BG_TOSS);
			Application.LoadLevel("MainMenu");
			SaveData();
			if(Time.timeScale == 0.0f)
			{
				Time.timeScale = 1.0f;
				Debug.Log ("Here 4");
			}
			Invoke("DelayLoad",0.2f);
		}
		// No returns to the state that opened this popup and clears both back-key flags so the
		// popup is not opened again straight away.
		if(gui.Button(608.0f,369.0f,159.0f,80.0f,IMAGE_TYPE.NEW_BTN_NO_NORMAL,IMAGE_TYPE.NEW_BTN_NO_ACTIVE))
		{
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			gui.isBackKeyPressed = false;
			isbackkey = false;
		}
		
		
		
	}

	
	/// <summary>
	/// The step size comes from the number of characters in the value: 7 gives 1, 42 gives 5, 350
	/// gives 30, 1200 gives 100, 25000 gives 500, and 100000 (six characters) gives 6000. A minus
	/// sign counts as a character, so -5 gives 5.
	/// </summary>
	private int getCoinCounter(int coinValue)
	{
		int counter = 1;
		switch(coinValue.ToString().Length)
		{
		case 1: counter =1;break;
		case 2: counter =5;break;
		case 3: counter =30;break;
		case 4: counter =100;break;
		case 5: counter =500;break;
		default: counter = (coinValue.ToString().Length)*1000; break;
		}
		return counter;
	}
	
	
	/// <summary>
	/// This only has an effect when started with StartCoroutine. It sets isYouWin after the given
	/// delay.
	/// </summary>
	IEnumerator WaitForYouWin(float waittime)
	{
		 yield return new WaitForSeconds(waittime);
		 isYouWin = true;

		

	}

	/// <summary>
	/// These are GameManager's own fields. InningsEnd reads the InGamecontroller copies of the
	/// batting flag, runs and wickets instead.
	/// </summary>
	void resetInGameVariables()
	{
		
		isMatchDraw 		= false;
		isPlayerTeamWin 	= false;
		isPlayerBatting		= false;
		isBattingOnly 		= false;
		isBowlingOnly 		= false;
		isBattingBowling 	= false;
		CurrentMatchRuns 	= 0;
		TargetRuns 		= 0;
		WicketCount 	= 0;
	}
	
	/// <summary>
	/// The zero-length wait yields before the 3-second wait begins, so showWinScreen turns true a
	/// little over 3 seconds after start.
	/// </summary>
	IEnumerator WaitForSomeTimeWin()
	{
		yield return new WaitForSeconds(0.0f);
		yield return new WaitForSeconds(3.0f);
		showWinScreen = true;
	}
	void GameDecision()
	{
		// The interstitial and the run total run once per result screen. OncePerGameDecision is
		// set back to false only when Continue is pressed.
		if(!OncePerGameDecision)
		{
			RGAdSupportManager.ShowInterstitialAd("Match_End");
			GetTotalRuns();
			OncePerGameDecision = true;
		}
		// The remote value is used only when it exists and the device is online. Otherwise "0"
		// hides the name, score and contest buttons further down.
		if(PluginsManager.GetVariableValue("ShowGPGSName")!=null && Application.internetReachability != NetworkReachability.NotReachable)
			{
				ShowPlayerNameAndScore = PluginsManager.GetVariableValue("ShowGPGSName");
			}
			else
			{
				ShowPlayerNameAndScore = "0";
			}
		gui.isBackKeyPressed = false;
		// Quick challenges skip this screen. The coin award and the CoinsAdded pref are set again
		// on every call of this method.
		if(isPlayingQuickChallenges)
		{
			Quick_Challenge_CoinsEarned();
			PlayerPrefs.SetInt(DataPrefix+"CoinsAdded",1);
			QuickChallengesAftergamedecision();
		}
		else
		{
		gui.DrawTexture(0.0f,0.0f,960.0f,640.0f, IMAGE_TYPE.TEX_COMMON_BG);
		if(isMatchDraw)
		{
			gui.DrawTexture(162.0f,44.0f,641.0f,475.0f, IMAGE_TYPE.NEW_TEX_MATCH_TIE);
		}
		else if(!isPlayerTeamWin)
		{
			// In RegisterMatchResultEvent, the first argument is true when
			// playerTournamentRoundIndex is 4 or more, and the second is true for a win.
			if(isPlayingTournament && playerTournamentRoundIndex >=4)
			{
				gui.DrawTexture(162.0f,44.0f,641.0f,475.0f, IMAGE_TYPE.TEX_YOU_LOSE);
				RegisterMatchResultEvent(true,false);
		}
			else
			{
				gui.DrawTexture(162.0f,44.0f,641.0f,475.0f, IMAGE_TYPE.TEX_YOU_LOSE);
				RegisterMatchResultEvent(false,false);
			}
			
		}
		else
		{
			if(isPlayingTournament && playerTournamentRoundIndex >=4)
			{
				gui.DrawTexture(162.0f,56.0f,641.0f,464.0f, IMAGE_TYPE.TEX_YOU_WIN);	
				RegisterMatchResultEvent(true,true);
				// The contest extras appear only for team index 0 with the remote flag at "1". The
				// user name and total runs also need an active GPGSManager login, and the contest
				// button needs a network connection, otherwise a toast is shown.
				if(playerTeamIndex == 0)
				{
					gui.DrawTexture(33.0f,403.0f,140.0f,180.0f,IMAGE_TYPE.NEW_FLAG_INDIA_163x162);
					if(ShowPlayerNameAndScore == "1")
					{
						if(GPGSManager.Instance.IsGPGSLoggedIn())
						{
							gui.Label(NamePos.x,NamePos.y,nameScale.x,nameScale.y,"User :-"+GPGSManager.UserName,20,Color.white, TextAnchor.MiddleLeft);	
							gui.Label(NamePos.x+OffSetX,NamePos.y+OffsetY,nameScale.x,nameScale.y,"Total Runs :-"+Total_Runs,20,Color.white, TextAnchor.MiddleLeft);	
						}
						if(gui.Button(FBPos.x,FBPos.y,FBSize.x,FBSize.y,IMAGE_TYPE.facebook_Contest_Normal,IMAGE_TYPE.facebook_Contest_Active))
						{
							if(Application.internetReachability != NetworkReachability.NotReachable)
							{
								GameStates.SetCurrent_State_TO(GAME_STATE.FACEBOOK_CONTEST);
							}
							else
							{
								UnityAndroidExtras.instance.makeToast("No Internet Connection",1);
							}
						}
						if(gui.Button(9.0f, 577.0f, 189.0f, 55.0f, IMAGE_TYPE.TERMS_AND_CONDITIONS, IMAGE_TYPE.TERMS_AND_CONDITIONS_ACTIVE)) 
						{
							Application.OpenURL("https://cricket-contest.example/contest/terms.php");
						}
					}
				}
				
			}
			else
			{
				gui.DrawTexture(162.0f,56.0f,641.0f,464.0f, IMAGE_TYPE.TEX_YOU_WIN);
				RegisterMatchResultEvent(false,true);
				if(playerTeamIndex == 0)
				{
					gui.DrawTexture(33.0f,403.0f,140.0f,180.0f,IMAGE_TYPE.NEW_FLAG_INDIA_163x162);
					if(ShowPlayerNameAndScore == "1")
					{
						if(GPGSManager.Instance.IsGPGSLoggedIn())
						{
							gui.Label(NamePos.x,NamePos.y,nameScale.x,nameScale.y,"User :-"+GPGSManager.UserName,20,Color.white, TextAnchor.MiddleLeft);	
							gui.Label(NamePos.x+OffSetX,NamePos.y+OffsetY,nameScale.x,nameScale.y,"Total Runs :-"+Total_Runs,20,Color.white, TextAnchor.MiddleLeft);	
						}
						if(gui.Button(FBPos.x,FBPos.y,FBSize.x,FBSize.y,IMAGE_TYPE.facebook_Contest_Normal,IMAGE_TYPE.facebook_Contest_Active))
						{
							if(Application.internetReachability != NetworkReachability.NotReachable)
							{
                                GameStates.SetCurrent_State_TO(GAME_STATE.FACEBOOK_CONTEST);
							}
							else
							{
								UnityAndroidExtras.instance.makeToast("No Internet Connection",1);
							}
						}
						if(gui.Button(9.0f, 577.0f, 189.0f, 55.0f, IMAGE_TYPE.TERMS_AND_CONDITIONS, IMAGE_TYPE.TERMS_AND_CONDITIONS_ACTIVE)) 
						{
							Application.OpenURL("https://cricket-contest.example/contest/terms.php");
						}
					}
				}
				
			}
			
			
		}
			// The team that batted second wins by wickets, shown as 10 minus WicketCount: 3 down
			// shows "By 7 Wickets". The defending side wins by TargetRuns minus CurrentMatchRuns.
			// No margin is shown for draws or when playerTournamentRoundIndex is 4 or more.
			if(!isMatchDraw && !isPlayingTournament)
			{
				if(isPlayerTeamWin)
				{
					if(isPlayerBatting)
					{
						gui.Label(325.0f,565.0f,300.0f,55.0f, "... By "+(10-WicketCount)+ " Wickets",30,Color.white,TextAnchor.LowerCenter);
					}
					else
					{
						gui.Label(325.0f,565.0f,300.0f,55.0f, "... By "+(TargetRuns-CurrentMatchRuns)+ " Runs",30,Color.white,TextAnchor.LowerCenter);
					}
				}
				else
				{
					if(!isPlayerBatting)
					{
						gui.Label(325.0f,565.0f,300.0f,55.0f, "... By "+(10-WicketCount)+ " Wickets",30,Color.white,TextAnchor.LowerCenter);
					}
					else
					{
						gui.Label(325.0f,565.0f,300.0f,55.0f, "... BY "+(TargetRuns-CurrentMatchRuns)+ " Runs",30,Color.white,TextAnchor.LowerCenter);
					}
				}
			}
			else if(isPlayingTournament && playerTournamentRoundIndex < 4 && !isMatchDraw)
			{
				if(isPlayerTeamWin)
				{
					if(isPlayerBatting)
					{
						gui.Label(325.0f,565.0f,300.0f,55.0f, "... By "+(10-WicketCount)+ " Wickets",30,Color.white,TextAnchor.LowerCenter);
					}
					else
					{
						gui.Label(325.0f,565.0f,300.0f,55.0f, "... By "+(TargetRuns-CurrentMatchRuns)+ " Runs",30,Color.white,TextAnchor.LowerCenter);
					}
				}
				else
				{
					if(!isPlayerBatting)
					{
						gui.Label(325.0f,565.0f,300.0f,55.0f, "... By "+(10-WicketCount)+ " Wickets",30,Color.white,TextAnchor.LowerCenter);
					}
					else
					{
						gui.Label(325.0f,565.0f,300.0f,55.0f, "... BY "+(TargetRuns-CurrentMatchRuns)+ " Runs",30,Color.white,TextAnchor.LowerCenter);
					}
				}
			}
			
			gui.Label(60.0f,22.0f,350.0f,75.0f, "TOTAL COINS : "+TotalCoinsEarned, 20,Color.white);
			gui.Label(695.0f,22.0f,350.0f,75.0f, "COINS EARNED : "+CurrentCoinsEarned,20,Color.white);
			// Continue is hidden while the tournament-lose popup or the back-key popup is active.
			if(!TournamentLoseFlag && !isbackkey && gui.Button(847.0f,572.0f,98.0f,68.0f, IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL,IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE))
			{
				GetTotalRuns();
				OncePerGameDecision = false;
				
				
				Debug.LogError("-----"+PlayerPrefs.GetInt("b_TournamentWinCountStatus"));
				// A stored value of 1 means this match's tournament progress has already been
				// applied, so the win-count, points and round updates below are skipped.
				if (PlayerPrefs.GetInt("b_TournamentWinCountStatus") == 1)
				{
					Debug.LogError("2");
					b_TournamentWinCountStatus = true;
				}
				else
				{
					b_TournamentWinCountStatus = false;
				}
				
				if(GreedyGameAgent.Instance!=null)
				{
					GreedyGameAgent.Instance.removeAllFloatUnits();
				}

				if(isBattingBowling)
				{
					if(isPlayingTournament)
					{
                        // An unlocked semifinal jump in rounds 0 to 2 takes priority over counting
                        // the win.
                        if(Store.SharedInstance.isUnLock(STORE.JUMP_TO_SEMIFINAL) && playerTournamentRoundIndex <= 2)
						{
							setJumpToSemiFinal_from_MatchEnd();
						}
						else if(isPlayerTeamWin && !b_TournamentWinCountStatus)
						{
							updateTournamentWinCount();
						}

						// In rounds 0 and 1, points and the round advance are applied only once
						// per match. Tournament parameters are set every time before the points
						// table opens.
						if(playerTournamentRoundIndex < 2)
						{
							if (!b_TournamentWinCountStatus)
							{
								setGroupTablePoints();
								updateTournamentRoundIndex();
							}
						
							setTournamentParameters();
							GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);
						}
					
						else if(playerTournamentWinCount >= 2 && playerTournamentRoundIndex == 2)
						{
							if (!b_TournamentWinCountStatus)	
							updateTournamentRoundIndex();
							setTournamentParameters();
							GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);
						}
						else if(isPlayerTeamWin && playerTournamentRoundIndex == 3)
						{
							Debug.LogError(!b_TournamentWinCountStatus);
							if (!b_TournamentWinCountStatus)
								updateTournamentRoundIndex();
							setTournamentParameters();
							GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);
						}
					
						else if(playerTournamentRoundIndex >= 4)
						{
							// reset tournament play //
							TournamentLoseFlag = false;
							resetTournament();
							PlayerPrefs.SetInt(DataPrefix+"isShowGameSaveDataPopup",0);
							GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
							resetInGameVariables();
							Application.LoadLevel("MainMenu");
						}
						else
						{
							//player lose tournmaent
							TournamentLoseFlag = true;
						}
					}
					else
					{
						// Outside tournaments, the save-data popup flag is cleared and the match
						// fields are reset before MainMenu loads.
						PlayerPrefs.SetInt(DataPrefix+"isShowGameSaveDataPopup",0);
						GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
						resetInGameVariables();
						Application.LoadLevel("MainMenu");
						
					}
				}
				else if(isBattingOnly || isBowlingOnly)
				{	
					PlayerPrefs.SetInt(DataPrefix+"isShowGameSaveDataPopup",0);
					GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
					resetInGameVariables();
					Application.LoadLevel("MainMenu");
					
					
				}
				// After every Continue press the status is saved as 1, so a repeated Continue for
				// the same match does not advance progress again.
				if(!b_TournamentWinCountStatus)
				{
					Debug.LogError("3");
					b_TournamentWinCountStatus =true;
					Debug.LogError("4_1");
					PlayerPrefs.SetInt("b_TournamentWinCountStatus",1);
				}

			}
		}
		
		// The popups are drawn last so they appear on top of the result screen. They also run on
		// the quick-challenge path.
		if(TournamentLoseFlag)
		{
			Tournament_Lose_PopUp();
		}
		if(isbackkey)
		{
			BackKey_PopUp();
		}
	}
}
