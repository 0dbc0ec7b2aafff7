/*
 * Draws the match screens between the toss and the first ball, the player and AI run decisions,
 * and the fun-mode result screen. Each method draws through gui and checks its buttons or input on
 * each call, then moves the match on with setCurrentInGameStateTo or
 * GameStates.SetCurrent_State_TO. The toss result writes DataPrefix + "isPlayerBatting" (1 when
 * the player bats), and TargetScreeen reads that key back to pick the flag and the message.
 * showPitch holds the start of play until the camera animation ends, any tutorial has run and a
 * short call counter has passed; it also draws a side plate that moveBannerForQuickChallenge_move
 * slides in and out using PlateOffset1, reverse1 and StartTime. Several screens freeze the game
 * with setTimeScale(0), and a button press sets the scale back to 1.
 */
using UnityEngine;

public partial class InGamecontroller : MonoBehaviour
{
	private void TossResult()
	{
		// The gui back-key flag is cleared on each call. On this screen a back press is handled
		// only through GameManager's isbackkey pop-up at the end.
		gui.isBackKeyPressed = false;

		gui.DrawTexture(34, 20, 140, 47, IMAGE_TYPE.TEX_MENU_COINS_BG);
		// PlayerPrefs.GetInt returns 0 when the key is missing, so a player with no saved coins
		// sees 0.
		gui.Label( 86, 25, 105, 28, "" + PlayerPrefs.GetInt("TotalCoinsEarned"),
				   20, Color.white, TextAnchor.MiddleLeft);

		if( playerWinToss )
		{
			// When the player wins, the bat-or-bowl choice is left to TossManagerForNewUI's
			// selection screen, and nothing is written to PlayerPrefs here.
			TossManagerForNewUI.Instance.ShowPlayerTossSelectionScreen=true;

			gui.DrawTexture(84,49,822,131,IMAGE_TYPE.TEX_TOSS_TEXT);
			gui.DrawTexture(221,473,512,115, IMAGE_TYPE.TEX_TOSS_TEXT02);
			gui.Label(   322, 490, 320, 93, "" + GameManager.SharedInstance.TEAMS [ GameManager.SharedInstance.playerTeamIndex ], 34, Color.white, TextAnchor.MiddleCenter );
		}
		else
		{
			TossManagerForNewUI.Instance.ShowPlayerTossSelectionScreen=false;

			gui.Label( 185, 140, 614, 68, "OPPONENT WON THE TOSS AND SELECTED",
					   23, Color.white, TextAnchor.MiddleCenter );

			// The stored value is from the player's side: the opponent batting stores 0 (the
			// player bowls), and the opponent bowling stores 1 (the player bats). This matches the
			// == 1 checks in TargetScreeen.
			if( opponentSelectToBat )
			{
				TossManagerForNewUI.Instance.OpponentSelectbatting=true;
				TossManagerForNewUI.Instance.OpponentSelectBowling=false;

				BatBallSelectionIndex = 0;//retaint for input and gameplay
				gui.BeginGroup( 395, 200, 180, 300, "" );
				gui.EndGroup();

				PlayerPrefs.SetInt( DataPrefix + "isPlayerBatting" , BatBallSelectionIndex );
			}
			else
			{
				TossManagerForNewUI.Instance.OpponentSelectbatting=false;
				TossManagerForNewUI.Instance.OpponentSelectBowling=true;

				BatBallSelectionIndex = 1;//retaint for input and gameplay
				gui.BeginGroup( 395, 200, 180, 300, "" );
				gui.EndGroup();

				PlayerPrefs.SetInt( DataPrefix + "isPlayerBatting" , BatBallSelectionIndex );
			}
		}
		if(GameManager.SharedInstance.isbackkey)
		{
			GameManager.SharedInstance.BackKey_PopUp();
		}
	}

	private void TargetScreeen()
	{
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEX_COMMON_BG);

		// Quick challenges show only the target from SC_one_Target. Its index is a base of 5 per
		// challenge plus the option picked on that challenge's swipe list.
		if(GameManager.SharedInstance.isPlayingQuickChallenges)
		{
			gui.DrawTexture(86,128,788,367, IMAGE_TYPE.NEW_TEX_PAUSE_BG );
			switch (GameManager.SharedInstance.CurrentChallengeNo)
			{
				case 0:
					gui.Label( targetPos.x,targetPos.y,targetSize.x,targetSize.y,""+SC_one_Target[SwipeScrollableObjects2.currentSelectedOption],28,Color.white,TextAnchor.MiddleCenter);
					break;
				case 1:
					// Challenges 1 to 3 subtract one from the option; for example, challenge 2
					// with option 3 reads index 10 + 3 - 1 = 12. Challenge 0 uses its option
					// unchanged, and a CurrentChallengeNo outside 0 to 3 draws no target.
					gui.Label( targetPos.x,targetPos.y,targetSize.x,targetSize.y,""+SC_one_Target[5+SwipeScrollableObjects3.currentSelectedOption-1],28,Color.white,TextAnchor.MiddleCenter);
					break;
				case 2:
					gui.Label( targetPos.x,targetPos.y,targetSize.x,targetSize.y,""+SC_one_Target[10+SwipeScrollableObjects4.currentSelectedOption-1],28,Color.white,TextAnchor.MiddleCenter);
					break;
				case 3:
					gui.Label( targetPos.x,targetPos.y,targetSize.x,targetSize.y,""+SC_one_Target[15+SwipeScrollableObjects5.currentSelectedOption-1],28,Color.white,TextAnchor.MiddleCenter);
					break;
			}

		}
		else
		{
			gui.DrawTexture(86,128,788,367,IMAGE_TYPE.NEW_TEX_POPUP_COMMON_BG);

			gui.DrawTexture(340,39, 310, 75, IMAGE_TYPE.NEW_TEX_TARGET_TEXT);
			// The flag image is found by adding a team index to the first flag value, so
			// IMAGE_TYPE must list the flags in the same order as the teams. The flag shown is
			// that of the side chasing TargetRuns.
			gui.DrawTexture( 153, 185, 197, 254, IMAGE_TYPE.NEW_FLAG_INDIA_163x162 + ((PlayerPrefs.GetInt( DataPrefix + "isPlayerBatting" ) == 1) ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex ));

			if( (PlayerPrefs.GetInt( DataPrefix + "isPlayerBatting" ) == 1) )
			{
				gui.Label( 348f, 282f, 450, 35, "YOU NEED "+TargetRuns+" RUNS TO WIN", 30, Color.white, TextAnchor.MiddleCenter);
			}
			else
			{
				gui.Label( TargetScorePos.x + 120, TargetScorePos.y-144, TargetScoreSize.x, TargetScoreSize.y, "OPPONENT NEEDS "+TargetRuns+" RUNS TO WIN", 25, Color.white, TextAnchor.MiddleCenter);
			}
		}

		// Either the continue arrow or a pending back press leaves this screen. Before the state
		// changes, the back flags are cleared, stopCoroutine is raised and this component's
		// coroutines are stopped.
		if(gui.Button(847,572,96,68,IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL,IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE,false,null,"") || gui.isBackKeyPressed)
		{
			gui.isBackKeyPressed = false;
			GameManager.SharedInstance.isbackkey = false;
			stopCoroutine = true;
			StopAllCoroutines();

			// This branch tests the isPlayerBatting field, not the stored prefs value. A bowling
			// player goes to the store/ad game state, and a batting player goes to batsman
			// selection.
			if( !isPlayerBatting )
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.STORE_AND_AD);
			}
			else
			{
				setCurrentInGameStateTo(INGAME_STATES.START_BATSMAN_SELECT_SCREEN);
			}

			if(Input.GetKeyDown(KeyCode.Escape))
			{
				gui.isBackKeyPressed = false;
				GameManager.SharedInstance.isbackkey = false;
				stopCoroutine = true;
				StopAllCoroutines();

				if( !isPlayerBatting )
				{
					GameStates.SetCurrent_State_TO(GAME_STATE.STORE_AND_AD);
				}
				else
				{
					setCurrentInGameStateTo(INGAME_STATES.START_BATSMAN_SELECT_SCREEN);
				}
				if(Input.GetKeyDown(KeyCode.Escape))
				{
					gui.isBackKeyPressed = false;
					GameManager.SharedInstance.isbackkey = false;
					stopCoroutine = true;
					StopAllCoroutines();

					if( !isPlayerBatting )
					{
						GameStates.SetCurrent_State_TO(GAME_STATE.STORE_AND_AD);
					}
					else
					{
						setCurrentInGameStateTo(INGAME_STATES.START_BATSMAN_SELECT_SCREEN);
					}
				}
			}
		}
	}

	private void startBatsMenSelectScreen()
	{
		gui.isBackKeyPressed = false;
	}

	private void bowlerReturnBack()
	{

		// The skip button hides the banner and the effect, stops this component's coroutines and
		// returns to SHOW_PITCH, leaving bowler selection.
		if(gui.Button(5,551,120,80,IMAGE_TYPE.NEW_BTN_SKIP_NORMAL,IMAGE_TYPE.NEW_BTN_SKIP_ACTIVE,false,null,""))
		{
			Banners.SharedInstance.DisplayBanner(BANNERS.NONE);
			Effects.SharedInstance.DisplayEffect(EFFECTS.NONE);

			stopCoroutine = true;
			StopAllCoroutines();

			setCurrentInGameStateTo( INGAME_STATES.SHOW_PITCH );// SELECT BOWLER CANCLE BUTTON
		}
	}

	public void showPitch()
	{
		// Effects are cleared on each call. All tap and tutorial handling waits until the main
		// camera's Animation has stopped, so Camera.main is expected to carry an Animation
		// component.
		Effects.SharedInstance.DisplayEffect(EFFECTS.NONE);

		if(!Camera.main.GetComponent<Animation>().isPlaying)
		{
			if(GameManager.SharedInstance.showstartfunmodeinfo)
			{
				// While showstartfunmodeinfo is true, the info panel freezes time on each call.
				// The close button and the OK button both restore scale 1 and clear the flag,
				// which lets the tutorial checks below run on the next call.
				GameManager.SharedInstance.setTimeScale(0);
				gui.DrawTexture(115,76,750,483,IMAGE_TYPE.TEXT_HITPLAY_BG);
				gui.DrawTexture(212,93,563,345, IMAGE_TYPE.TEXT_HITPLAY);
				gui.DrawTexture(865,76,60,71,IMAGE_TYPE.TEX_BLACKBG_CLOSE);
				if(gui.Button(873,90,38,37,IMAGE_TYPE.BTN_NORMAL_HITPLAY_CLOSE_SYMBOL,IMAGE_TYPE.BTN_ACTIVE_HITPLAY_CLOSE_SYMBOL))
				{
					GameManager.SharedInstance.setTimeScale(1);
					GameManager.SharedInstance.showstartfunmodeinfo= false;
				}
				if(gui.Button(422,453,162,79,IMAGE_TYPE.BTN_OK_NORMAL,IMAGE_TYPE.BTN_OK_ACTIVE))
				{
					GameManager.SharedInstance.setTimeScale(1);
					GameManager.SharedInstance.showstartfunmodeinfo= false;
				}
			}
			else
			{
				// Tutorials take priority in this order: fun mode (outside tournaments), then
				// bowling when the player bowls, then batting when the player bats. Each one hands
				// off to its own in-game state.
				if(GameManager.SharedInstance.isFunMode && showFunModeTutorial &&  !GameManager.SharedInstance.isPlayingTournament )
				{
					if(showFunModeTutorial)
					{
						setCurrentInGameStateTo( INGAME_STATES.TUTORIAL_FUNMODE );
					}
				}

				else
				{
					if( !GameManager.SharedInstance.isFunMode && showBowlingTutorial && !isPlayerBatting )
					{
						setCurrentInGameStateTo( INGAME_STATES.TUTORIAL_BOWLING );
					}
					else
					{
						if( !GameManager.SharedInstance.isFunMode && showBattingtutorial && isPlayerBatting )
						{
							setCurrentInGameStateTo( INGAME_STATES.TUTORIAL_BATTING );
						}
						else
						{
							// waittoTap counts calls, so taps are ignored until it exceeds 10;
							// starting from 0, that is the eleventh call. The tap prompt appears
							// from then on, and this method never resets the counter.
							waittoTap = waittoTap+1;
							if(waittoTap>10)
							{

								// In the editor the press is read on mouse down, and on devices on
								// release. The tap counts only when moveOut is -1 and the camera
								// is still; any tap inside the full 960x640 area then starts play,
								// moves the run rate up and saves match data.
								if( !GameManager.SharedInstance.isFunMode && !isPlayerBatting && (Application.isEditor ? Input.GetMouseButtonDown(0) : Input.GetMouseButtonUp(0)) && GameManager.SharedInstance.moveOut == -1 && !Camera.main.GetComponent<Animation>().isPlaying )
								{
									if( gui.Contains( 0, 0, 960, 640) )
									{
										setCurrentInGameStateTo( INGAME_STATES.SET_GAMEPLAY );
										moveUpRunRate();
										//for friends stats maintainance
										GameManager.SharedInstance.SaveInGameData();
										SaveIngameMatchPrefs();

									}
								}
								else // for batting
								{
									// This else also catches fun mode and a bowling tap that fails
									// the checks above. The inner isFunMode test keeps fun mode
									// out of the batting start.
									if( !GameManager.SharedInstance.isFunMode )
									{
										if( gui.Contains( 0, 0, 960 , 640) )
										{
											// The batting start also needs CoroutineCalled to be
											// false and Once to be false. Once stays true after
											// the first accepted tap, so later calls don't start
											// play again while it holds.
											if((Application.isEditor ? Input.GetMouseButtonDown(0) : Input.GetMouseButtonUp(0)) && GameManager.SharedInstance.moveOut == -1 && !Camera.main.GetComponent<Animation>().isPlaying && !CoroutineCalled && !Once)
											{
												showTapToContinueLabel = false;
												setCurrentInGameStateTo( INGAME_STATES.SET_GAMEPLAY );
												moveUpRunRate();
												waitforsometime = 0;
												showLaftButton = true;
												//for friends stats maintainance
												GameManager.SharedInstance.SaveInGameData();
												SaveIngameMatchPrefs();
												Once = true;
											}
										}
									}
								}

								gui.DrawTexture(780,555,180,80, IMAGE_TYPE.TEX_TAP_TO_PLAY);

							}

							if(!Camera.main.GetComponent<Animation>().isPlaying)
							{
								// isObjectiveAchieved switches on the objective plate below.
								// Outside fun mode it is set on every call here; in fun mode it is
								// set only until play has started.
								if (!isStartPlayingFunMode || !GameManager.SharedInstance.isFunMode )
								{
									isObjectiveAchieved = true;
								}

								if( GameManager.SharedInstance.isFunMode )
								{
									if(Input.GetMouseButtonDown(0))
									{
										// A fun-mode press starts play only when it lands outside
										// every one of the listed rectangles, so presses on those
										// screen areas don't start it.
										if(!gui.Contains(200,307,110,57) && !gui.Contains(200,228,83,66) && !gui.Contains(0,0,150,150) && !gui.Contains(893,533,150,150) && !gui.Contains(10,228,83,66) && !gui.Contains(496,155,317,57)&& !Camera.main.GetComponent<Animation>().isPlaying )
										{
											isStartPlayingFunMode = true;

											//for friends stats maintainance
											GameManager.SharedInstance.SaveInGameData();
											SaveIngameMatchPrefs();
										}

									}
								}

							}
						}
					}
				}
			}
		}
		else
		{
			// While the camera animation plays, a mouse press goes straight to SET_GAMEPLAY and
			// sets Once, skipping the tutorial and wait checks.
			if(Input.GetMouseButtonDown(0))
			{
				Debug.LogError(">>sssssss>>>>>3");
				setCurrentInGameStateTo( INGAME_STATES.SET_GAMEPLAY );
				Once = true;
			}
		}



		// The side plate is a group whose left edge sits at 960 - PlateOffset1, so it slides in
		// from the right edge as the offset grows. For DataPrefix Q or T the objective branch
		// below is never used.
		if( GameManager.SharedInstance.DataPrefix == "Q" || GameManager.SharedInstance.DataPrefix == "T")
		{
			gui.BeginGroup( 960 - PlateOffset1 , 185, 367, 72+A, "" );
				float extraXTarget = -25;
				if( GameManager.SharedInstance.DataPrefix == "Q" && isBattingOnly )
				{
					gui.DrawTexture(BlackPos.x+extraXTarget, BlackPos.y, BlackSize.x, BlackSize.y, IMAGE_TYPE.BTN_SIDE_BLACK_PATCH);
					gui.Label(-20, -75+B,346,231, "Target Runs: "+TargetRuns,19,Color.white,TextAnchor.MiddleCenter);
				}

				if( GameManager.SharedInstance.DataPrefix == "Q" && isBowlingOnly )
				{
					gui.DrawTexture(BlackPos.x+extraXTarget, BlackPos.y, BlackSize.x, BlackSize.y, IMAGE_TYPE.BTN_SIDE_BLACK_PATCH);
					gui.Label(-20, -75,346,231, "Opponent Target Runs: "+TargetRuns,19,Color.white,TextAnchor.MiddleCenter);
				}

				// For T, and for Q in batting-and-bowling mode, the target appears only after
				// inningChange. It is worded for the player or for the opponent according to
				// isPlayerBatting.
				if( GameManager.SharedInstance.DataPrefix == "T" || (GameManager.SharedInstance.DataPrefix == "Q" && isBattingBowling ))
				{
					if(inningChange)
					{
						if( isPlayerBatting )
						{
							gui.DrawTexture(BlackPos.x+extraXTarget, BlackPos.y, BlackSize.x, BlackSize.y, IMAGE_TYPE.BTN_SIDE_BLACK_PATCH);
							gui.Label(-20, -75,346,231, "Target Runs: "+TargetRuns,19,Color.white,TextAnchor.MiddleCenter);
						}
						else
						{
							gui.DrawTexture(BlackPos.x+extraXTarget, BlackPos.y, BlackSize.x, BlackSize.y, IMAGE_TYPE.BTN_SIDE_BLACK_PATCH);
							gui.Label(-20, -75,346,231, "Opponent Target Runs: "+TargetRuns,19,Color.white,TextAnchor.MiddleCenter);
						}
					}
				}



			gui.EndGroup();

			moveBannerForQuickChallenge_move();

		}
		else if( isObjectiveAchieved == true )
		{
            // Other modes show the plate only while isObjectiveAchieved holds, with objective text
            // for quick matches 1 to 4. Its index follows the same base-of-5 scheme as
            // TargetScreeen; for example, match 4 with option 2 reads 15 + 2 - 1 = 16.
            gui.BeginGroup(960 - PlateOffset1, 185, 367, 72 + 19+30, "");
			float extraXObjective = -25;
			switch(GameManager.SharedInstance.CurrentQuickmatchSelected)
			{
				case 1:
					gui.DrawTexture(BlackPos.x+extraXObjective, BlackPos.y, BlackSize.x, BlackSize.y, IMAGE_TYPE.BTN_SIDE_BLACK_PATCH);
					gui.Label(-20, -80,346,231, "Target Runs: "+TargetRuns,19,Color.white,TextAnchor.MiddleCenter);
					gui.Label(-20, -27,346,231, ""+ObjectiveTexts[SwipeScrollableObjects2.currentSelectedOption],19,Color.white,TextAnchor.MiddleCenter);
					break;
				case 2:
					gui.DrawTexture(BlackPos.x+extraXObjective, BlackPos.y, BlackSize.x, BlackSize.y, IMAGE_TYPE.BTN_SIDE_BLACK_PATCH);
					gui.Label(-20, -80,346,231, "Target Runs: "+TargetRuns,19,Color.white,TextAnchor.MiddleCenter);
					gui.Label(-20, -27,346,231, ""+ObjectiveTexts[5+SwipeScrollableObjects3.currentSelectedOption-1],19,Color.white,TextAnchor.MiddleCenter);
					break;
				case 3:
					gui.DrawTexture(BlackPos.x+extraXObjective, BlackPos.y, BlackSize.x, BlackSize.y, IMAGE_TYPE.BTN_SIDE_BLACK_PATCH);
					gui.Label(-20, -80,346,231, "Target Runs: "+TargetRuns,19,Color.white,TextAnchor.MiddleCenter);
					gui.Label(-20, -27,346,231, ""+ObjectiveTexts[10+SwipeScrollableObjects4.currentSelectedOption-1],19,Color.white,TextAnchor.MiddleCenter);
					break;
				case 4:
					gui.DrawTexture(BlackPos.x+extraXObjective, BlackPos.y, BlackSize.x, BlackSize.y, IMAGE_TYPE.BTN_SIDE_BLACK_PATCH);
					gui.Label(-20, -80,346,231, "Target Runs: "+TargetRuns,19,Color.white,TextAnchor.MiddleCenter);
					gui.Label(-20, -27,346,231, ""+ObjectiveTexts[15+SwipeScrollableObjects5.currentSelectedOption-1],19,Color.white,TextAnchor.MiddleCenter);
					break;
			}

			gui.EndGroup();

			moveBannerForQuickChallenge_move();

		}
	}

	public void moveBannerForQuickChallenge_move()
	{
		// Each call moves the plate 3 units: out while PlateOffset1 <= PlateMovement1, then a
		// 5-second hold, then back. With PlateMovement1 = 300, the offset climbs to 303, the next
		// call flips reverse1 and records StartTime, and the offset then falls 303, 300 and so on
		// down to 0, then -3.
		if( PlateOffset1 <= PlateMovement1 && !reverse1)
		{
			PlateOffset1 = PlateOffset1 + 3 ;

		}else if(!reverse1)
		{
			reverse1 = true;
			StartTime = Time.time;
		}
		// Time.time is scaled, so the 5-second hold does not advance while the time scale is 0.
		if(reverse1 && PlateOffset1 >= 0 && (Time.time - StartTime) >= 5)
		{
			PlateOffset1 = PlateOffset1 - 3 ;
		}else if( reverse1 && PlateOffset1 <= 0 && isObjectiveAchieved )
		{
			// The reset needs the offset at or below 0 and isObjectiveAchieved true. It clears
			// both flags and sets the offset to 0, so the next showing slides in from the edge. If
			// isObjectiveAchieved is false, the plate stays at -3 with reverse1 still set.
			isObjectiveAchieved=false;
			reverse1 = false;
			PlateOffset1 = 0 ;
		}
	}

	public void readyToPlay()
	{
		readytoplayflag = true;
		// Player run buttons appear only outside fun mode and only while all of these hold: a run
		// decision is open, the ball hasn't reached the keeper, at most 3 runs have been taken,
		// and use_Power_VampireBatsMan is off. The power tip is hidden meanwhile.
		if( !GameManager.SharedInstance.isFunMode && takeRunDecision && isPlayerBatting && !BallScript.SharedInstance.isBallAtWicketKeeper && BatsmanScript.SharedInstance.RunningRuns <= 3 && !use_Power_VampireBatsMan )
		{
			GameManager.SharedInstance.isShowPowerTip = false;
			if(GameManager.SharedInstance.isButtonMode)
			{
				// One slot at 850,350 toggles between two buttons. With toggleRunButton false the
				// cancel button shows, and a press sends CANCEL_RUN and switches to the take-run
				// button; a take-run press sends RUN and switches back.
				if( (!toggleRunButton || !isPlayerBatting) && gui.Button(850, 350, 96, 96, IMAGE_TYPE.BTN_CANCEL_RUN_NORMAL , IMAGE_TYPE.BTN_CANCEL_ACTIVE ,false, null,"") )
				{
					BatsmanScript.SharedInstance.setCurrentStateTo( BATSMAN_STATES.CANCEL_RUN );
					toggleRunButton = true;
				}
				if( toggleRunButton && gui.Button(850, 350, 96, 96, IMAGE_TYPE.BTN_TAKE_RUN_NORMAL , IMAGE_TYPE.BTN_TAKE_RUN_ACTIVE ,false, null,"") )
				{
					if( SharedInstance.isPlayerBatting )
					{
						// Before RUN is set, the batsman model is turned to 180 degrees about Y
						// when tempcountrun is exactly 1, and to 270 otherwise.
						if(tempcountrun == 1)
						{
							BatsmanScript.SharedInstance.Batsman_Model.eulerAngles = new Vector3( 0, 180.0f, 0);
						}
						else
						{
							BatsmanScript.SharedInstance.Batsman_Model.eulerAngles = new Vector3( 0, 270.0f, 0);
						}
					}
					BatsmanScript.SharedInstance.setCurrentStateTo( BATSMAN_STATES.RUN );
					toggleRunButton = false;
				}
			}
			else
			{
				if( (!toggleRunButton || !isPlayerBatting) && gui.Button(850, 350, 96, 96, IMAGE_TYPE.BTN_CANCEL_RUN_NORMAL , IMAGE_TYPE.BTN_CANCEL_ACTIVE ,false, null,"") )
				{
					BatsmanScript.SharedInstance.setCurrentStateTo( BATSMAN_STATES.CANCEL_RUN );
					toggleRunButton = true;
				}
				if( toggleRunButton && gui.Button(850, 350, 96, 96, IMAGE_TYPE.BTN_TAKE_RUN_NORMAL , IMAGE_TYPE.BTN_TAKE_RUN_ACTIVE ,false, null,"") )
				{
					if( SharedInstance.isPlayerBatting )
					{
						if(tempcountrun == 1)
						{
							BatsmanScript.SharedInstance.Batsman_Model.eulerAngles = new Vector3( 0, 180.0f, 0);
						}
						else
						{
							BatsmanScript.SharedInstance.Batsman_Model.eulerAngles = new Vector3( 0, 270.0f, 0);
						}
					}
					BatsmanScript.SharedInstance.setCurrentStateTo( BATSMAN_STATES.RUN );
					toggleRunButton = false;
				}
			}
		}
		else if( AIRunDecision && !isPlayerBatting && BatsmanScript.SharedInstance.insideCrease && BatsmanScript.SharedInstance.isBatsmanAtCreaseEndLine)
		{
			// For AI batting, the run starts by itself once the batsman is inside the crease at
			// the end line. Here any tempcountrun of 1 or more gives 180 degrees, not only exactly
			// 1 as in the player branch.
			if(tempcountrun >= 1)
			{
				BatsmanScript.SharedInstance.Batsman_Model.eulerAngles = new Vector3( 0, 180.0f, 0);
			}
			else
			{
				BatsmanScript.SharedInstance.Batsman_Model.eulerAngles = new Vector3( 0, 270.0f, 0);
			}
			BatsmanScript.SharedInstance.setCurrentStateTo( BATSMAN_STATES.RUN );
		}
	}

	public void setGamePlay()
	{
		// Play moves straight on to ball-cursor placement. In fun mode, match prefs are also saved
		// and effects cleared at this point.
		setCurrentInGameStateTo(INGAME_STATES.SET_BALL_CURSOR );
		if(GameManager.SharedInstance.isFunMode)
		{
			SaveIngameMatchPrefs();
			Effects.SharedInstance.DisplayEffect(EFFECTS.NONE);
		}
	}

	/// <summary>
	/// The bowling steps delegate to BallIndicatorScript's shared instance; this class only routes
	/// the in-game state to them.
	/// </summary>
	public void setBallCursor()
	{
		BallIndicatorScript.SharedInstance.setBallCursor();
	}

	public void setBowlingSpeed()
	{
		BallIndicatorScript.SharedInstance.setBowlingSpeed();
	}

	public void setSpinDirection()
	{
		BallIndicatorScript.SharedInstance.SetSpinDirection();
	}

	public void startBowling()
	{
	}

	public void SetFunMode()
	{
	}

	public void resetFunMode()
	{
		// Time is frozen on each call while this summary shows, and both the Yes and the No
		// buttons set the scale back to 1.
		GameManager.SharedInstance.setTimeScale(0);

		Effects.SharedInstance.DisplayEffect(EFFECTS.NONE);
		if(!facebookpostflag)
		{
			gui.DrawTexture(74,20,814,525,IMAGE_TYPE.TEXT_HITPLAY_BG);
			gui.DrawTexture(144,225,670,72, IMAGE_TYPE.TEX_HITPLAY_BACKSTRIP);
			// The wording switches at 1: 0 or 1 reads RUN or BALL, and 2 or more reads RUNS or
			// BALLS. For example, 12 runs in 1 ball gives " 12 RUNS IN 1 BALL ".
			gui.Label(92,100,806f,50," " + CurrentMatchRuns + (CurrentMatchRuns <= 1 ?" RUN IN ":" RUNS IN ")+no_FunBallsPlayed + (no_FunBallsPlayed <= 1 ?" BALL ":" BALLS "),28,fumModeColor,TextAnchor.MiddleCenter);

			gui.Label(300,40,400,300,"BEST SCORE",60,GameManager.SharedInstance.myOrangeColor,TextAnchor.MiddleCenter);
			// The best-score line uses no_oldMatchRuns and no_oldFunBallPlayed, which this method
			// only reads.
			gui.Label(250,225,250,80,""+no_oldMatchRuns + (no_oldMatchRuns <= 1 ?" RUN " : " RUNS "),28,Color.white,TextAnchor.MiddleCenter);
			gui.Label(345,225,250,80,"IN",40,GameManager.SharedInstance.myOrangeColor,TextAnchor.MiddleCenter);
			gui.Label(440,225,250,80,""+no_oldFunBallPlayed + (no_oldFunBallPlayed <= 1 ?" BALL " : " BALLS "),28,Color.white,TextAnchor.MiddleCenter);

			gui.Label(240,290,500,100,"You Can Do Much Better",26,Color.white,TextAnchor.MiddleCenter);
			gui.Label(240,340,500,100,"Try Again ?",26,Color.white,TextAnchor.MiddleCenter);

			if( gui.Button(291,405,152,68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_ACTIVE ,false, null,"") )
			{
				GameManager.SharedInstance.setTimeScale(1);
				// Yes adds this match's runs to the lifetime Total_Runs, saves it and posts it
				// through GPGSManager, and updates the level and server data. It then zeroes the
				// match counters and their saved keys for a new fun match.
				GameManager.SharedInstance.Total_Runs =GameManager.SharedInstance.Total_Runs + CurrentMatchRuns;
				PlayerPrefs.SetInt("Total_Runs", GameManager.SharedInstance.Total_Runs);
				GPGSManager.Instance.PostScore( "YOUR_LEADERBOARD_ID", GameManager.SharedInstance.Total_Runs );
				GameManager.SharedInstance.SetGameLevel();
				GameManager.SharedInstance.SavePlayerDataToServer();

				no_FunBallsPlayed = 0;
				CurrentMatchRuns = 0;
				PlayerPrefs.SetInt("FunModeCurrentMatchRunsSET", 0);
				PlayerPrefs.SetInt("no_FunBallsPlayedSET", 0);

				// The batsman-out key depends on the GroupNormal pref: a value of 1 uses
				// DataPrefix + "isBatsManOutSET", and any other value uses the W-prefixed key.
				if(PlayerPrefs.GetInt("GroupNormal")==1)
				{
					PlayerPrefs.SetInt( DataPrefix + "isBatsManOutSET", 0);
				}
				else
				{
					PlayerPrefs.SetInt( "WisBatsManOutSET", 0);
				}

				setCurrentInGameStateTo( INGAME_STATES.SET_FUN_MODE );
			}
			if( gui.Button(535,405,151,68, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE, false, null, "" ) )
			{
				// No makes the same total update, then clears the save-data pop-up key and the
				// fun-mode and in-game flags. It then switches to the main menu with MATCH_END.
				GameManager.SharedInstance.setTimeScale(1);
				GameManager.SharedInstance.Total_Runs =GameManager.SharedInstance.Total_Runs + CurrentMatchRuns;
				PlayerPrefs.SetInt("Total_Runs", GameManager.SharedInstance.Total_Runs);
				GameManager.SharedInstance.SetGameLevel();
				GameManager.SharedInstance.SavePlayerDataToServer();

				PlayerPrefs.SetInt( DataPrefix + "isShowGameSaveDataPopup" , 0);
				GPGSManager.Instance.PostScore( "YOUR_LEADERBOARD_ID", GameManager.SharedInstance.Total_Runs );

				GameManager.SharedInstance.isFunMode = false;
				GameManager.SharedInstance.IngameFlag = false;
				no_FunBallsPlayed = 0;
				CurrentMatchRuns = 0;
				if(PlayerPrefs.GetInt("GroupNormal")==1)
				{
					PlayerPrefs.SetInt( DataPrefix + "isBatsManOutSET", 0);
				}
				else
				{
					PlayerPrefs.SetInt( "WisBatsManOutSET", 0);
				}

				GameStates.SetCurrent_State_TO( GAME_STATE.MAIN_MENU );
				setCurrentInGameStateTo( INGAME_STATES.MATCH_END );

			}
		}
		else
		{
			// While facebookpostflag is set, a full-screen high-score image replaces the summary.
			// Each button only clears the flag, so the next call draws the summary again.
			gui.DrawTexture(0,0,960,640, IMAGE_TYPE.TEX_FUNGAME_HIGHSCORE);
			// The isLoginAsFacebookUser pref picks the buttons: 0 gives a single OK, and any other
			// value gives a Yes/No prompt.
			if(PlayerPrefs.GetInt("isLoginAsFacebookUser")==0)
			{
				if( gui.Button(390,529,151,68, IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE, false, null, "" ) )
				{
					facebookpostflag = false;
				}
			}
			else
			{
				gui.Label(334 ,487,600,300,"Post your score on facebook? ",24,Color.white);

				if( gui.Button(307 ,529,152,68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_ACTIVE ,false, null,"") )
				{
					facebookpostflag = false;
				}
				if( gui.Button(490,529,151,68, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE, false, null, "" ) )
				{
					facebookpostflag = false;
				}
			}
		}
	}

	public void EnteringGroundState()
	{
		// isbackkey is cleared on each call, but gui.isBackKeyPressed still counts as continue.
		// That flag is reset only after a continue has been handled.
		GameManager.SharedInstance.isbackkey = false;
		if(gui.Button(847,572,96,68,IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL,IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE,false,null,"") || gui.isBackKeyPressed)
		{
			// A batting player gets the bowler's details set and goes straight to the pitch. A
			// bowling player goes to the bowler select game state, with
			// SelectBowlerScreenAlreadyShown set, banners hidden and GameManager's coroutines
			// stopped.
			if(isPlayerBatting)
			{
				BowlerScript.SharedInstance.SetBowlerDetailsObject();
                GameStates.SetCurrent_State_TO( GAME_STATE.INGAME );
				SharedInstance.setCurrentInGameStateTo( INGAME_STATES.SHOW_PITCH );
			}
			else
			{
				//for two bowler problem
				SelectBowlerScreenAlreadyShown = true;


				Banners.SharedInstance.DisplayBanner(BANNERS.NONE);
				GameManager.SharedInstance.stopAllCoroutine = true;
				GameManager.SharedInstance.StopAllCoroutines();
				GameManager.SharedInstance.selectBowler = true;

				GameStates.SetCurrent_State_TO( GAME_STATE.BOWLER_SELECT_SCREEN );
			}
			gui.isBackKeyPressed = false;
		}
	}
}
