/*
 * Applies team textures to the shared player, opponent, fielder and runner materials for normal,
 * fun and weekly tournament matches, and closes out each over of an innings. setOverDetails walks
 * BallsTypeList to separate extras from legal deliveries. On the sixth legal ball it advances the
 * over count, clears the per-over sequence lists, sends analytics and records maidens. It then
 * retires a bowler who has reached the over limit, routes to bowler selection and calls
 * CheckGameStatus. Achievement checks run before that walk because they read the per-over wicket
 * list the walk later clears; the hat-trick helpers count trailing runs in those lists, and two
 * wicket counters persist through PlayerPrefs.
 */
using UnityEngine;

public partial class InGamecontroller : MonoBehaviour {

	/********************** Set all Teams properties in to inGame Scene.
			     Set ingame UI Teams and player teams,props at start 
			     given best performace for android and low level devices ***********/
	
	private void setTeamTextures () {	
		Init();
		// Each team's body and props textures are loaded by the team's name from TEAMS under
		// matching Team and Props folders, so a name needs an asset in both folders; a failed load
		// leaves mainTexture null because of the as-cast.
		playerMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Team/"+GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;
		playerPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Props/"+GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;	
		// Helmets reuse the props texture already loaded instead of loading a separate asset.
		PlayerhelmetPropsMaterial.mainTexture = playerPropsMaterial.mainTexture;
		opponentMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Team/"+GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
		opponentPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Props/"+GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
		OpponenthelmatePropsmaterial.mainTexture = opponentPropsMaterial.mainTexture;
		
		//while Fielding the Player opposite team
		fielderMaterial.mainTexture = isPlayerBatting ? opponentMaterial.mainTexture : playerMaterial.mainTexture;
		// Fielders wear the bowling side's kit: opponent textures while the player bats, the
		// player's own while the player bowls. The result depends on isPlayerBatting at the moment
		// of the call, so a change of innings needs another call.
		FielderPropsMaterial.mainTexture = isPlayerBatting ? opponentPropsMaterial.mainTexture : playerPropsMaterial.mainTexture;
		//While Backing the Opponent or Player Team,While 2nd Inning the Batsmen changing
		RunnerMaterial.mainTexture = isPlayerBatting ? playerMaterial.mainTexture : opponentMaterial.mainTexture;
		RunnerPropsMaterial.mainTexture = isPlayerBatting ? playerPropsMaterial.mainTexture : opponentPropsMaterial.mainTexture;
		
		// The runner helmet follows the batting side's props and the wicketkeeper helmet the
		// fielding side's, so these two lines must come after the four mappings above.
		RunnerHelmateMaterial.mainTexture = RunnerPropsMaterial.mainTexture;
		WicketkeeperHelmateMaterial.mainTexture = FielderPropsMaterial.mainTexture;
	}
	
	/*********** Set all Fun Teams properties in to inGame Scene.
			     Set ingame UI Teams and player teams,props at start 
			     given best performace for android and low level devices **********/
	private void setFunTeamTextures () {	
		Init();
		// Fun mode ignores TEAMS and uses fixed textures, both sides share one props texture, and
		// the helmet materials are not assigned here.
		playerMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/FunTex/fun_Player1") as Texture2D;
		playerPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/FunTex/fun_Props") as Texture2D;
		
		opponentMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/FunTex/fun_Player2") as Texture2D;
		opponentPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/FunTex/fun_Props") as Texture2D;

		fielderMaterial.mainTexture = isPlayerBatting ? opponentMaterial.mainTexture : playerMaterial.mainTexture;
		FielderPropsMaterial.mainTexture = isPlayerBatting ? opponentPropsMaterial.mainTexture : playerPropsMaterial.mainTexture;
		RunnerMaterial.mainTexture = isPlayerBatting ? playerMaterial.mainTexture : opponentMaterial.mainTexture;
		RunnerPropsMaterial.mainTexture = isPlayerBatting ? playerPropsMaterial.mainTexture : opponentPropsMaterial.mainTexture;
	}
	
	private void setWeeklyTournamentTextures () {	
		Init();
		// Weekly tournament matches always dress the player in yellow and the opponent in red,
		// whatever team indices are set.
		playerMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/WeeklyTourTex/WeeklyCricket_Yellow") as Texture2D;
		playerPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/WeeklyTourTex/weekly_Props_yellow") as Texture2D;
		PlayerhelmetPropsMaterial.mainTexture = playerPropsMaterial.mainTexture;
		
		opponentMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/WeeklyTourTex/WeeklyCricket_Red") as Texture2D;
		opponentPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/WeeklyTourTex/weekly_Props_red") as Texture2D;
		OpponenthelmatePropsmaterial.mainTexture = opponentPropsMaterial.mainTexture;

		
		// Same side mapping as setTeamTextures, with the same ordering rule for the helmet lines
		// below.
		fielderMaterial.mainTexture = isPlayerBatting ? opponentMaterial.mainTexture : playerMaterial.mainTexture;
		FielderPropsMaterial.mainTexture = isPlayerBatting ? opponentPropsMaterial.mainTexture : playerPropsMaterial.mainTexture;
		RunnerMaterial.mainTexture = isPlayerBatting ? playerMaterial.mainTexture : opponentMaterial.mainTexture;
		RunnerPropsMaterial.mainTexture = isPlayerBatting ? playerPropsMaterial.mainTexture : opponentPropsMaterial.mainTexture;

		RunnerHelmateMaterial.mainTexture = RunnerPropsMaterial.mainTexture;
		WicketkeeperHelmateMaterial.mainTexture = FielderPropsMaterial.mainTexture;
	}

/********************** Increment Score and Wickets, Check if For Hattrick,Achievements
		         Set Match Status End Screen,over end Screen or Stadium ingame **********/
	
	public void setOverDetails()
	{
		// Both counters are rebuilt from scratch by re-walking BallsTypeList, so repeated calls
		// within an over recount rather than accumulate.
		OverExtras = 0;
		goodBallCnt = 0;
		
		// Achievements are checked only in ordinary matches, never in fun mode, tournaments or
		// quick challenges; this runs before the loop because checkForAchievement reads
		// WicketSequenceList, which the loop clears at over end.
		if(!GameManager.SharedInstance.isFunMode){
		if(!GameManager.SharedInstance.isPlayingTournament && !GameManager.SharedInstance.isPlayingQuickChallenges)
		{	
		    checkForAchievement();
		}}
		
		if(GameManager.SharedInstance.isPlayingQuickChallenges){
		    isChallengesAchieved ();}
		
		// Bowler runs are the total at the start of the over plus match runs since, e.g. 12 before
		// the over and match runs going from 40 to 47 gives 19.
		BowlerScript.SharedInstance.BowlerObject.BowlerRuns = BowlerScript.SharedInstance.bowlerRunsAtStartOfOver 
		+ (CurrentMatchRuns - RunsAtStartOfOver);
		
		
                // Each entry is one delivery of the current over; wides and no-balls count as
                // extras and do not advance the over.
                for(int i = 0 ; i < BallsTypeList.Count ; ++i)
                {
                    if(BallsTypeList[i].Equals(BALL_TYPE.NO_BALL) || BallsTypeList[i].Equals(BALL_TYPE.WIDE_BALL))
                    {
                       OverExtras += 1;
                    }
                    else
                    {
                        // goodBallsThrown tracks legal balls so far, e.g. the list [legal, wide,
                        // legal] leaves goodBallCnt 2 and OverExtras 1.
                        goodBallCnt += 1;
                        //Number of Balls Bowled this Over
                        BowlerScript.SharedInstance.BowlerObject.goodBallsThrown = goodBallCnt;
                        // 6 valid balls are done , over complete
                        if(goodBallCnt >= 6 && currentState != INGAME_STATES.BOWLER_RETURN_BACK)
                        {
                            // Clearing BallsTypeList inside the loop drops Count to zero, so the
                            // loop ends here and no later entry is counted.
                            NoOfOversDone += 1; BallsTypeList.Clear(); // clear the bowl catagories fro next over                            
                            // The sequence lists only ever hold the over just finished, so
                            // hat-tricks counted from them never span two overs.
                            WicketSequenceList.Clear ();		//clear the data fro HATRICK
                            FourSequenceList.Clear ();		//clear the data fro Hatrick
                            SixSequenceList.Clear ();		//clear the data fro Hatrick
                            NoOfBallsThrown = 0;
                            goodBallCnt = 0;
                            GameManager.SharedInstance.OverChange = true;

		   // Quick matches (prefix Q) tag the event with the match mode; the three mode checks are
		   // independent, so one event is sent per flag that is set, while any other prefix sends
		   // one event with an empty mode.
		   if (GameManager.SharedInstance.DataPrefix == "Q") {
                             if (isBowlingOnly) {
                                        RGAnalyticsManager.SendEvent(
                                            "Match_Start","OversDone",NoOfOversDone.ToString(),GameManager.SharedInstance.DataPrefix,
                                             "Bowling_only",isPlayerBatting.ToString(),
                                            string.Empty,string.Empty, string.Empty,string.Empty,
                                            string.Empty,string.Empty,string.Empty,string.Empty);
                            }
                            if (isBattingOnly) {
                             RGAnalyticsManager.SendEvent(
                                            "Match_Start","OversDone",NoOfOversDone.ToString(),GameManager.SharedInstance.DataPrefix,
                                             "Batting_only",isPlayerBatting.ToString(),
                                            string.Empty,string.Empty, string.Empty,string.Empty,
                                            string.Empty,string.Empty,string.Empty,string.Empty);
                            }
                            if (isBattingBowling) {
                                RGAnalyticsManager.SendEvent(
                                            "Match_Start","OversDone",NoOfOversDone.ToString(),GameManager.SharedInstance.DataPrefix,
                                             "Bat_n_Bowl",isPlayerBatting.ToString(),
                                            string.Empty,string.Empty, string.Empty,string.Empty,
                                            string.Empty,string.Empty,string.Empty,string.Empty);
                            }
                        } else { RGAnalyticsManager.SendEvent(
                                            "Match_Start","OversDone",NoOfOversDone.ToString(),GameManager.SharedInstance.DataPrefix,
                                             string.Empty,isPlayerBatting.ToString(),
                                            string.Empty,string.Empty, string.Empty,string.Empty,
                                            string.Empty,string.Empty,string.Empty,string.Empty);
                        }
		/* analytics*/
                            if(RunsAtStartOfOver == CurrentMatchRuns)
                            {
                                // A maiden is an over in which match runs did not change;
                                // consecutive maidens while the player bowls unlock one
                                // achievement at a streak of one, another at two and another at
                                // three.
                                BowlerScript.SharedInstance.BowlerObject.Maidens += 1;
                                // BOWLER : Maidens Over
								if(!isPlayerBatting)
								{		
									HatrickMaidenOvers++;
										if(HatrickMaidenOvers == 1)
										{
										Achievement.SharedInstance.UnLock(ACHIEVEMENTS.RAISE_TO_BALL);
										
											// HatrickCount here is the value checkForHatrick set
											// via checkForAchievement earlier in this call
											// (ordinary matches only), so a hat-trick in a maiden
											// over also unlocks GOLDEN_OVER_BALL; it is zeroed
											// just below.
											if(HatrickCount >= 1)
											{
											Achievement.SharedInstance.UnLock(ACHIEVEMENTS.GOLDEN_OVER_BALL);	
											}
										}	
										if(HatrickMaidenOvers == 2)
										Achievement.SharedInstance.UnLock(ACHIEVEMENTS.THE_BOWL_NATOR);
										
										if(HatrickMaidenOvers == 3)
										Achievement.SharedInstance.UnLock(ACHIEVEMENTS.DOT_KING);
								}
                            }
							else
							{
								// Any over in which runs change, whichever side is batting, breaks
								// the maiden streak.
								HatrickMaidenOvers = 0;
							}
                            HatrickCount = 0;  // Set Count of Wicket to zero
                            BowlerScript.SharedInstance.BowlerObject.goodBallsThrown = 0; // Number of Balls Bowled this Over
                            BowlerScript.SharedInstance.BowlerObject.OverCount++; 
                     
                            // Once the bowler's OverCount reaches OverLimit the bowler is marked
                            // unavailable for later selection.
                            if(BowlerScript.SharedInstance.BowlerObject.OverCount  == GameManager.SharedInstance.OverLimit)
                            {
                                 BowlerScript.SharedInstance.BowlerObject.isBowlerAvailable = false;
                            }
                            //UI : Batsman strike changed
                            BatsmanScript.SharedInstance.isStrikeChanged = true;
                            // The next over is set up only while overs and wickets remain and the
                            // current batsman is not out.
                            if (NoOfOversDone < TotalOversToPlay && WicketCount < 10 && !BatsmanScript.SharedInstance.isBatsManOut) 
                            {
                            bool checkRedirectBBF = GameManager.SharedInstance.DataPrefix == "Q" && (isBattingOnly || (isBowlingOnly && !inningChange));
			   // Since && binds tighter than ||, the test below is (checkRedirectBBF && runs <=
			   // target) || checkRedirect; with the else-if, bowler selection happens when
			   // checkRedirect is true or runs have not passed TargetRuns, and both branches do
			   // the same work.
			   bool checkRedirect = (GameManager.SharedInstance.DataPrefix == "Q" && isBattingBowling)|| (GameManager.SharedInstance.DataPrefix == "T" && (!inningChange));
                            //Go to Bowler Select Screen
                            if (checkRedirectBBF && CurrentMatchRuns <= TargetRuns || checkRedirect)
                                {
                                    GameManager.SharedInstance.selectBowler = true;
                                    GameManager.SharedInstance.stopAllCoroutine = true;
						            GameManager.SharedInstance.StopAllCoroutines();
                                    //go to randomly select bowler
                                    if(GameManager.SharedInstance.isFunMode)
                                    {
                                        // Fun mode skips the screen and sets bowler index 0
                                        // directly; the other two branches both open the bowler
                                        // select screen, whichever side bats.
                                        GameManager.SharedInstance.BowlerIndex = 0;
                                        BowlerScript.SharedInstance.SetBowlerDetailsObject();
                                    }
                                    else if(isPlayerBatting)
                                    {
                                        GameStates.SetCurrent_State_TO(GAME_STATE.BOWLER_SELECT_SCREEN);
                                        setCurrentInGameStateTo(INGAME_STATES.BOWLER_SELECT_SCREEN);
                                    }
                                    else 
                                    {
                                        GameStates.SetCurrent_State_TO(GAME_STATE.BOWLER_SELECT_SCREEN);
                                        setCurrentInGameStateTo(INGAME_STATES.BOWLER_SELECT_SCREEN);
                                    }
                                }
                            else if (CurrentMatchRuns <= TargetRuns) {
                                GameManager.SharedInstance.selectBowler = true;
                                    GameManager.SharedInstance.stopAllCoroutine = true;
						            GameManager.SharedInstance.StopAllCoroutines();
                                    //go to randomly select bowler
                                    if(GameManager.SharedInstance.isFunMode)
                                    {
                                        GameManager.SharedInstance.BowlerIndex = 0;
                                        BowlerScript.SharedInstance.SetBowlerDetailsObject();
                                    }
                                    else if(isPlayerBatting)
                                    {
                                        GameStates.SetCurrent_State_TO(GAME_STATE.BOWLER_SELECT_SCREEN);
                                        setCurrentInGameStateTo(INGAME_STATES.BOWLER_SELECT_SCREEN);
                                    }
                                    else 
                                    {
                                        GameStates.SetCurrent_State_TO(GAME_STATE.BOWLER_SELECT_SCREEN);
                                        setCurrentInGameStateTo(INGAME_STATES.BOWLER_SELECT_SCREEN);
								   }
						   }
                            }

                            // CheckGameStatus runs after every completed over unless the innings
                            // has already ended, including when no next over was set up.
                            if (currentState != INGAME_STATES.INNING_END) {
                                CheckGameStatus ();
                            }
                            
                       }
                    }
                }

                // RunRate is runs per six legal balls, e.g. 2 overs done, 3 legal balls into the
                // third and 21 runs gives 21 / 15 * 6 = 8.4; right after an over completes
                // goodBallCnt is 0, so the previous rate is kept.
                if(goodBallCnt > 0)
                {   float BallCount =6 *NoOfOversDone + (float)goodBallCnt;
                    RunRate = ((float)CurrentMatchRuns / BallCount ) * 6;
                }
	
	}
	
	/// <summary>
	/// Counts the run of consecutive wickets (entries equal to 1) at the end of WicketSequenceList,
	/// any other entry restarting it; HatrickCount is that run divided by 3, e.g. [0,1,1,1] gives
	/// 1, [1,1,1,0,1] gives 0 and six wickets in a row give 2.
	/// </summary>
	void checkForHatrick()
	{
		int wicketCount = 0;
		
		foreach(int wicket in WicketSequenceList)
		{
			if(wicket == 1)
			wicketCount++;
			else
			wicketCount = 0;
		}
		HatrickCount = wicketCount / 3;
	}
	
	/// <summary>
	/// Adds to FourHatrickCount from the trailing run of consecutive fours in FourSequenceList,
	/// with Temp4sHattrik ending as that run divided by 3. A run of 3 adds 1, a run of 6 adds 2 - 1
	/// = 1, and runs of 1, 2, 4, 5 or more than 6 add nothing.
	/// </summary>
	public void checkForFoursHatrick()
	{
		int FourHitCount = 0;
		foreach(int four in FourSequenceList)
		{
			if(four == 1)
			{	FourHitCount++;
				if(FourHitCount % 3 == 0)
				{
				Temp4sHattrik++;
				}
			}else FourHitCount = 0;
		}
		Temp4sHattrik = FourHitCount / 3;
		
		if(FourHitCount < 4)
			FourHatrickCount = FourHatrickCount + Temp4sHattrik;
		else if(FourHitCount == 6)
		{
			FourHatrickCount = FourHatrickCount + (Temp4sHattrik-1);
		}
	}
	
	/// <summary>
	/// Same counting as checkForFoursHatrick, applied to SixSequenceList and SixHatrickCount.
	/// </summary>
	public void checkForSixHatrick()
	{
		int SixHitCount = 0;
		foreach(int six in SixSequenceList)
		{
			
			if(six == 1)
			{	SixHitCount++;
				if(SixHitCount % 3 == 0)
				{
				Temp6sHattrik++;	
				}
			}else SixHitCount = 0;
			
		}
		Temp6sHattrik = SixHitCount / 3;
		
		if(SixHitCount < 4)
			SixHatrickCount	= SixHatrickCount + Temp6sHattrik;
		else if(SixHitCount == 6)
		{
			SixHatrickCount	= SixHatrickCount + (Temp6sHattrik-1);
		}
		
	}
	
	public void updateTournamentWicketCount()
	{
		// Only wickets taken while the player bowls in a tournament count; the stored total is
		// read, incremented and written back, so the field mirrors PlayerPrefs after each call,
		// and a missing key reads as 0.
		if(GameManager.SharedInstance.isPlayingTournament && !isPlayerBatting)
		{
		TournamentWicketCount = PlayerPrefs.GetInt("TournamentWicketCount");
		TournamentWicketCount++;
		PlayerPrefs.SetInt("TournamentWicketCount", TournamentWicketCount);
		}
	}
	
	public void updateTotalWicketCount()
	{
		if(!isPlayerBatting)
		{
		// Same read, increment and write as the tournament counter, but in every mode and under
		// its own key.
		TotalWicketCount = PlayerPrefs.GetInt("TotalWicketCount");
		TotalWicketCount++;
		PlayerPrefs.SetInt("TotalWicketCount", TotalWicketCount);
		}
	}
	
	

	void checkForAchievement()
	{
		// Batting achievements are checked while the player bats and bowling ones otherwise;
		// counter-based awards reset their counter after unlocking, and each Check_ flag blocks a
		// second unlock of its award once cleared.
		if(isPlayerBatting){
		if(fourHitCount_serialHitter >= 3)
		{
		Achievement.SharedInstance.UnLock(ACHIEVEMENTS.BOUNDARY_BLASTER);
		fourHitCount_serialHitter=0;	
		}
		if(fourHitCount_BoundaryBlaster >= 6)
		{
		Achievement.SharedInstance.UnLock(ACHIEVEMENTS.SERIAL_HITTER);
		fourHitCount_BoundaryBlaster = 0;	
		}
		if(sixHitCount_POWER_HITTER >= 3)
		{
		Achievement.SharedInstance.UnLock(ACHIEVEMENTS.POWER_HITTER);
		sixHitCount_POWER_HITTER = 0;
		}
		if(sixHitCount_ThunderBlade >= 6)
		{
		Achievement.SharedInstance.UnLock(ACHIEVEMENTS.THUNDER_BLADE);
		sixHitCount_ThunderBlade = 0;
		}
		// These unlock once match runs exceed the Achievement_RunsAtStartOfOver_20 or _30 snapshot
		// by at least 20 or 30.
		if (Check_BALL_BLASTER && CurrentMatchRuns - Achievement_RunsAtStartOfOver_20 >= 20 ) {
 
            Achievement.SharedInstance.UnLock ( ACHIEVEMENTS.BALL_BLASTER);
            Check_BALL_BLASTER = false;
        }
		if (Check_GOLDEN_OVER_BAT && CurrentMatchRuns - Achievement_RunsAtStartOfOver_30 >= 30 ) {

            Achievement.SharedInstance.UnLock (ACHIEVEMENTS.GOLDEN_OVER_BAT);
            Check_GOLDEN_OVER_BAT = false;
        }

		// When called from setOverDetails, goodBallCnt has just been reset to 0, so BallCount
		// there counts completed overs only, e.g. after 1 over it is 6, inside the 10-ball limit
		// for RAISE_TO_BAT if 50 runs are on the board.
		int BallCount = NoOfOversDone * 6 + goodBallCnt;
		
		if (Check_RAISE_TO_BAT && BallCount <= 10 && CurrentMatchRuns >= 50) {
            Achievement.SharedInstance.UnLock (ACHIEVEMENTS.RAISE_TO_BAT);
            Check_RAISE_TO_BAT = false;
        }

        if (Check_QUICK_HITTER && BallCount <= 20 && CurrentMatchRuns >= 50) {
            Achievement.SharedInstance.UnLock (ACHIEVEMENTS.QUICK_HITTER);
            Check_QUICK_HITTER = false;
        }

        if (Check_RUN_MACHINE && BallCount <= 40 && CurrentMatchRuns >= 100) {
            Achievement.SharedInstance.UnLock (ACHIEVEMENTS.RUN_MACHINE);
            Check_RUN_MACHINE = false;
        }

        if (isPlayerBatting && Check_MASTER_BLASTER && BallCount <= 25 && CurrentMatchRuns >= 100) {
            Achievement.SharedInstance.UnLock (ACHIEVEMENTS.MASTER_BLASTER);
            Check_MASTER_BLASTER = false;
        }
		// These two have no guard flag, so UnLock is called again on every check once the total is
		// reached.
		if (CurrentMatchRuns >= 500) {
            Achievement.SharedInstance.UnLock (ACHIEVEMENTS.LITTLE_MASTER);
        }

        if (CurrentMatchRuns >= 2000) {
            Achievement.SharedInstance.UnLock (ACHIEVEMENTS.BLADE_MASTER);
        }

        // GOD_OF_CRICKET needs all four listed achievements already unlocked, including any
        // unlocked earlier in this same call.
        if (Achievement.SharedInstance.isUnLock (ACHIEVEMENTS.THUNDER_BLADE) && Achievement.SharedInstance.isUnLock (ACHIEVEMENTS.RAISE_TO_BAT) && Achievement.SharedInstance.isUnLock (ACHIEVEMENTS.MASTER_BLASTER) && Achievement.SharedInstance.isUnLock (ACHIEVEMENTS.BLADE_MASTER)) {
            Achievement.SharedInstance.UnLock (ACHIEVEMENTS.GOD_OF_CRICKET);
        }

   }else{	
		// The per-over wicket counters unlock at 3 and 4 and reset to zero after unlocking.
		if(THE_DESOLATOR_overWicketCount >= 3)
		{
		Achievement.SharedInstance.UnLock(ACHIEVEMENTS.THE_DESOLATOR);
		THE_DESOLATOR_overWicketCount=0;
		}
		
		if(THE_WRECKING_BALL_overWicketCount >= 4)
		{
		Achievement.SharedInstance.UnLock(ACHIEVEMENTS.THE_WRECKING_BALL);
		THE_WRECKING_BALL_overWicketCount=0;
		}
		
		// checkForHatrick must run before these tests; the HatrickCount it sets is also read later
		// by setOverDetails for GOLDEN_OVER_BALL.
		checkForHatrick();
		if(HatrickCount == 1 && Check_BATSMEN_DILEMMA)
		{	Achievement.SharedInstance.UnLock(ACHIEVEMENTS.BATSMEN_DILEMMA);
		    Check_BATSMEN_DILEMMA=false;	
		}
		if(HatrickCount == 2 && Check_BATSMEN_NIGHTMARE)
		{	Achievement.SharedInstance.UnLock(ACHIEVEMENTS.BATSMEN_NIGHTMARE);
		    Check_BATSMEN_NIGHTMARE=false;	
		}
		
		// TournamentWicketCount and TotalWicketCount hold the values last loaded by the update
		// methods; the thresholds are 70 in tournaments and 100, 200 and 500 overall, each skipped
		// once already unlocked.
		if(TournamentWicketCount >= 70 && !Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.MASTER_OF_THE_BALL))
		Achievement.SharedInstance.UnLock(ACHIEVEMENTS.MASTER_OF_THE_BALL);
			
		if(TotalWicketCount >= 100 && !Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.WICKET_SLAYER))
		Achievement.SharedInstance.UnLock(ACHIEVEMENTS.WICKET_SLAYER);
		
		if(TotalWicketCount >= 200 && !Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.WICKET_MASTER))
		Achievement.SharedInstance.UnLock(ACHIEVEMENTS.WICKET_MASTER);
		
		if(TotalWicketCount >= 500 && !Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.THE_GOLDEN_HAND))
		Achievement.SharedInstance.UnLock(ACHIEVEMENTS.THE_GOLDEN_HAND);
		}
		
	}
}
