/*
 * Draws the two selection screens used before play with the gui wrapper: one picks the opening
 * striker and non-striker, the other picks the bowler for the next over. Both methods redraw the
 * whole screen on each call and keep the current choice in GameManager fields. A one-shot flag
 * (selectBatsman or selectBowler) makes the first call pick defaults, and the continue button sets
 * that flag again so the next visit starts fresh. The PlayerPrefs key isPlayerBatting decides
 * which team is shown and whether the user or the code makes the choice. Continuing stops this
 * behaviour's coroutines and moves to the next game state, and a pending back press is answered
 * through BackKey_PopUp.
 */
using System.Collections;
using UnityEngine;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Renders the opener screen. When the opponent bats, its first two listed players become the
	/// openers and the game moves on by itself. When the user bats, they pick the striker and
	/// non-striker by tapping rows.
	/// </summary>
	private void StartBatsmanSelectScreen()
	{
        // Cleared on every draw; this screen reacts to the back key only through isbackkey, at the
        // end of the method.
        gui.isBackKeyPressed = false;
		
        gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG_TOSS);
        gui.DrawTexture (298,26 , 363, 70,IMAGE_TYPE.TEX_SCOREBOARD_SELECT_BATSMAN_TEXT);

		// A value of 0 means the opponent is batting, so the opponent squad is listed and the
		// openers are chosen by the code.
		if (PlayerPrefs.GetInt (DataPrefix + "isPlayerBatting") == 0) {

            gui.DrawTexture (32, 86, 897, 53, IMAGE_TYPE.TEX_SCOREBOARD_TOP_BAR_PURPLE_STRIP);

            // The flag is picked by offsetting from the first flag member of IMAGE_TYPE by the
            // team index, so flag members must be declared in the same order as TEAMS.
            gui.DrawTexture (60, 52, 110, 135, IMAGE_TYPE.NEW_FLAG_INDIA_163x162 + opponentTeamIndex);
            gui.Label (165, 91, 360, 34, "" + TEAMS [opponentTeamIndex], 34, Color.white, TextAnchor.MiddleCenter);
            gui.DrawTexture (128, 144, 740, 32, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_YELLOW_STRIP);
            gui.DrawTexture (172, 150, 669, 18, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_TITLE);

				// Runs once per visit. The first two players become striker and non-striker, the
				// batsman object is set up, and the switch to INGAME is scheduled with no delay.
				// With indices 0 and 1 the plates sit at y + 2 and y + 31.
				if (selectBatsman) {
					BatsManIndex =0;
					RunnerIndex = 1;
					BatsmanScript.SharedInstance.setBatsManDetailsObject ();
					BatsMan_Selected_plate_y = y + BatsManIndex * 29+2;
					Runner_Selected_plate_y = y + (RunnerIndex) * 29+2;

                    setGameStateAfter(GAME_STATE.INGAME, 0f);
					selectBatsman = false;
				}

            // Every row shows a dash in both score columns. The striker and non-striker rows are
            // then painted over with highlight plates showing 0.
            for (int i=0; i<OpponentTeam.Count; i++){
                    gui.DrawTexture (126, y + 27+2 + i * 30.8f, 740, 32, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_NAME_YELLOW_STRIP);
				gui.Label (173, y + 11+12+5-2 + i * 30.8f, 296, 43, OpponentTeam [i].Name + " (" + OpponentTeam [i].BatsmanTypeLabel + ")", 20, Color.white);
					gui.Label (693, y + 15+12+4-2 + i * 30.8f-2, 221, 43, "-", 20, Color.white);
					gui.Label (788, y + 14+12+4-2 + i * 30.8f-2, 221, 43, "-", 20, Color.white);
				}
				// The highlight plates are placed from the stored plate y values, not from the
				// indices, so an index and its plate y must always be changed together.
				gui.DrawTexture (132, BatsMan_Selected_plate_y + 12+12+5-2, 522, 23, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_SELECT_PURPLE_STRIP);
			gui.DrawTexture (650, BatsMan_Selected_plate_y + 12+12+5-2, 209, 23, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_SELECT_SMALL_PURPLE_STRIP);
			gui.Label (453 , BatsMan_Selected_plate_y + 13+5+8-2, 115, 30, "STRIKER", 20, Color.white, TextAnchor.MiddleCenter);
			// The trailing asterisk marks the striker.
			gui.Label (171, BatsMan_Selected_plate_y + 8+8+9-2, 296, 43, OpponentTeam [BatsManIndex].Name + " (" + OpponentTeam [BatsManIndex].BatsmanTypeLabel + ") *", 20, Color.white);
			gui.Label (693, BatsMan_Selected_plate_y + 8+8+10-2, 221, 43, "0", 20, Color.white);
			gui.Label (788, BatsMan_Selected_plate_y + 8+8+10-2, 221, 43, "0", 20, Color.white);
			gui.DrawTexture (132, Runner_Selected_plate_y + 12+12+5, 522, 23, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_SELECT_PURPLE_STRIP);
			gui.DrawTexture (650, Runner_Selected_plate_y + 12+12+5, 209, 23, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_SELECT_SMALL_PURPLE_STRIP);
			gui.Label (453, Runner_Selected_plate_y + 13+5+8-2, 150, 30, "NON STRIKER", 20, Color.white, TextAnchor.MiddleCenter);
			gui.Label (171, Runner_Selected_plate_y + 8+8+9-2, 296, 43, OpponentTeam [RunnerIndex].Name + " (" + OpponentTeam [RunnerIndex].BatsmanTypeLabel + ")", 20, Color.white);
			gui.Label (693, Runner_Selected_plate_y + 8+8+10-2, 221, 43, "0", 20, Color.white);
			gui.Label (788, Runner_Selected_plate_y + 8+8+10-2, 221, 43, "0", 20, Color.white);

		} else {

				// Sets the same defaults for the user's own openers, but the batsman object is not
				// set up yet. That happens in the continue handler, and the game waits for that
				// button.
				if (selectBatsman) {
					BatsManIndex = 0;
					RunnerIndex = 1;
					BatsMan_Selected_plate_y = y + BatsManIndex * 29+2;
					Runner_Selected_plate_y = y + (RunnerIndex) * 29+2;
					selectBatsman = false;
				}
            gui.DrawTexture (32, 86, 897, 53, IMAGE_TYPE.TEX_SCOREBOARD_TOP_BAR_PURPLE_STRIP);

            gui.DrawTexture (60, 52, 110, 135, IMAGE_TYPE.NEW_FLAG_INDIA_163x162 + playerTeamIndex);
            gui.Label (165, 91, 360, 34, "" + TEAMS [playerTeamIndex], 34, Color.white, TextAnchor.MiddleCenter);
            gui.DrawTexture (128, 144, 740, 32, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_YELLOW_STRIP);
            gui.DrawTexture (172, 150, 669, 18, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_TITLE);
			for (int i=0; i<PlayerTeam.Count; i++)
			{
                    gui.DrawTexture (126, y + 27+2 + i * 30.8f, 740, 32, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_NAME_YELLOW_STRIP);
				gui.Label (173, y + 11+12+5-2 + i * 30.8f, 296, 43,PlayerTeam [i].Name + " (" + PlayerTeam [i].BatsmanTypeLabel + ")", 20, Color.white);
					gui.Label (693, y + 15+12+4-2 + i * 30.8f-2, 221, 43, "-", 20, Color.white);
					gui.Label (788, y + 14+12+4-2 + i * 30.8f-2, 221, 43, "-", 20, Color.white);


					// These highlight draws sit inside the row loop, so they repeat for every row.
					// The pass after the last row leaves them on top of all the row strips.
					gui.DrawTexture (132, BatsMan_Selected_plate_y + 12+12+5, 522, 23, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_SELECT_PURPLE_STRIP);
				gui.DrawTexture (650, BatsMan_Selected_plate_y + 12+12+5, 209, 23, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_SELECT_SMALL_PURPLE_STRIP);
				gui.Label (453 , BatsMan_Selected_plate_y + 13+5+8-2, 115, 30, "STRIKER", 20, Color.white, TextAnchor.MiddleCenter);
				gui.Label (171, BatsMan_Selected_plate_y + 8+8+9-2, 296, 43, PlayerTeam [BatsManIndex].Name + " (" + PlayerTeam [BatsManIndex].BatsmanTypeLabel + ") *", 20, Color.white);
				gui.Label (693, BatsMan_Selected_plate_y + 8+8+10-2, 221, 43, "0", 20, Color.white);
				gui.Label (788, BatsMan_Selected_plate_y + 8+8+10-2, 221, 43, "0", 20, Color.white);



				gui.DrawTexture (132, Runner_Selected_plate_y + 12+12+5, 522, 23, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_SELECT_PURPLE_STRIP);
				gui.DrawTexture (650, Runner_Selected_plate_y + 12+12+5, 209, 23, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_SELECT_SMALL_PURPLE_STRIP);
				gui.Label (453, Runner_Selected_plate_y + 13+5+8-2, 150, 30, "NON STRIKER", 20, Color.white, TextAnchor.MiddleCenter);
				gui.Label (171, Runner_Selected_plate_y + 8+8+9-2, 296, 43, PlayerTeam [RunnerIndex].Name + " (" + PlayerTeam [RunnerIndex].BatsmanTypeLabel + ")", 20, Color.white);
				gui.Label (693, Runner_Selected_plate_y + 8+8+10-2, 221, 43, "0", 20, Color.white);
				gui.Label (788, Runner_Selected_plate_y + 8+8+10-2, 221, 43, "0", 20, Color.white);



                // Taps alternate between the two roles through selectOpener. When it is true, a
                // tap on an available row other than the non-striker makes that player the striker
                // and clears the flag. Because of short-circuit evaluation, the button is only
                // tested when the earlier conditions hold.
                if (selectOpener && PlayerTeam[i].isAvailable && i != RunnerIndex && !isbackkey && gui.Button(128, y + 15+13 + i * 31-2, 740, 32, "", GUIStyle.none)) {
						// A tapped plate uses a 31 pixel step, so tapping row 3 puts the plate at
						// y + 93.
						BatsMan_Selected_plate_y = y + i * 31 ;
						BatsManIndex = i;
						selectOpener = false;					
					} else {
                    // This branch runs whenever the first condition fails, including when
                    // selectOpener is true but that row was not tapped. In that case the same
                    // rectangle is tested again here as a non-striker choice. A hit sets the flag
                    // so the next tap picks the striker.
                    if (PlayerTeam[i].isAvailable && BatsManIndex != i && gui.Button(128, y + 15+13 + i * 31-2, 740, 32, "", GUIStyle.none))
                        {
							Runner_Selected_plate_y = y + i * 31 ;
							RunnerIndex = i;
							selectOpener = true;					
						}
				}
		


			}
		}




        // The footer shows extras, overs as completed overs dot goodBallCnt (for example, 4 and 3
        // give "OVERS : 4.3"), and runs slash wickets.
        gui.DrawTexture (124, 518, 523, 28, IMAGE_TYPE.TEX_SCOREBOARD_BOTTOM_PUPLE_STRIP);
        gui.DrawTexture (650, 518, 212, 28, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_SELECT_SMALL_YELLOW_STRIP);


        gui.Label (170, 518, 400, 100, "EXTRAS " + InGamecontroller.SharedInstance.TotalGameExtras, 21,Color.white);
        	gui.Label (457, 518, 400, 100, "OVERS : " + InGamecontroller.SharedInstance.NoOfOversDone+"."+InGamecontroller.SharedInstance.goodBallCnt, 21, Color.white);

			gui.Label (717, 516, 400, 100, "" + InGamecontroller.SharedInstance.CurrentMatchRuns + "/" + InGamecontroller.SharedInstance.WicketCount, 21, Color.white);
			if (!isbackkey  && gui.Button (847, 572, 96, 68, IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE, false, null, "")) {
				// Sets the one-shot default selection again for the next visit.
				selectBatsman = true;
				// Only the user-batting branch still needs the batsman object set up. The opponent
				// branch already did it when it chose the defaults.
				if (PlayerPrefs.GetInt (DataPrefix + "isPlayerBatting") == 1) {
					BatsmanScript.SharedInstance.setBatsManDetailsObject ();
				}
				// The flag is cleared, then StopAllCoroutines halts every coroutine running on
				// this GameManager before the state changes.
				stopAllCoroutine = false;
				StopAllCoroutines ();
				Debug.LogError ("444444444444");
                GameStates.SetCurrent_State_TO(GAME_STATE.STORE_AND_AD);
			}

			// A pending back press only brings up a toast; the screen stays open.
			if (isbackkey) {
				BackKey_PopUp();
			}
		}

	/// <summary>
	/// Shows a toast saying back is disabled, then clears both isbackkey and the gui wrapper's
	/// flag, so the toast is not raised again on the next draw.
	/// </summary>
	public void BackKey_PopUp(){
		UnityAndroidExtras.instance.makeToast ("Back key will not work on this screen", 2);
		isbackkey = false;
		gui.isBackKeyPressed = false;
	}
	
		
		/// <summary>
		/// Renders the bowler screen for the next over. When the user bowls, they pick from their
		/// squad, starting from the first available bowler. When the opponent bowls, a bowler is
		/// picked at random and the list is shown read-only.
		/// </summary>
		private void BowlerSelectScreen()
		{
		gui.isBackKeyPressed = false;
		
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG_TOSS);
		
			// Only the header art differs here: the user's bowler prompt when the opponent bats,
			// the opponent's prompt when the user bats.
			if (PlayerPrefs.GetInt (DataPrefix + "isPlayerBatting") == 0) {

				gui.DrawTexture (310,24 , 341, 70,IMAGE_TYPE.NEW_TEX_BOWLER_SELECT_TEXT);

			} else {

				gui.DrawTexture (310,19 , 415, 72,IMAGE_TYPE.NEW_TEX_BOWLER_SELECT_TEXT_OPPONENT);

			}

			gui.DrawTexture (121,72, 800, 103+D , IMAGE_TYPE.NEW_TEX_SELECTBOWLER_SCREEN_BG1);
			gui.DrawTexture (120,520, 756,  36, IMAGE_TYPE.NEW_TEX_SELECTBOWLER_SCREEN_BG2);


		if (PlayerPrefs.GetInt (DataPrefix + "isPlayerBatting") == 0) {
			
			// One-shot default. Player_Available collects bowlers who may bowl now, and bowlers
			// collects everyone with a bowling type. The default is the first available bowler's
			// position in bowlers. For example, bowlers [A, B, C] with only A unavailable gives
			// Player_Available [B, C], BowlerIndex 1 and a plate at y + 29.
			if (selectBowler) {
				ArrayList bowlers = new ArrayList ();
				if (Player_Available == null)
					Player_Available = new ArrayList ();
				for (int i = 0; i < PlayerTeam.Count; i++) {
					if (PlayerTeam [i].isBowlerAvailable && PlayerTeam [i].BowlerBowlingType != BOWLER_TYPE.NONE) {

						Player_Available.Add (PlayerTeam [i]);
					}

					if (PlayerTeam [i].BowlerBowlingType != BOWLER_TYPE.NONE) {
					
						bowlers.Add (PlayerTeam [i]);
					}

				}
				// Needs at least one available bowler; with none, the [0] access on
				// Player_Available throws.
				BowlerIndex = bowlers.IndexOf((Player_Details)Player_Available [0]);


				Bowler_Selected_plate_y = y + BowlerIndex * 29;

				// From here on, BowlerIndex holds a PlayerId and is used below as a direct
				// PlayerTeam index, so PlayerId must equal the player's position in that list.
				BowlerIndex = ((Player_Details)bowlers [BowlerIndex]).PlayerId;
				
				// Emptied and dropped so the next visit builds the list anew.
				Player_Available.Clear ();
				Player_Available = null;
				bowlers = null;
				selectBowler = false;
			}
			
				gui.DrawTexture (60,42 , 110, 135, IMAGE_TYPE.NEW_FLAG_INDIA_163x162 + playerTeamIndex);
				gui.Label (165, 86, 360, 34, "" + TEAMS [playerTeamIndex], 34, Color.white, TextAnchor.MiddleCenter);
				// row counts only listed bowlers and sets the y position, so rows stay packed when
				// players without a bowling type or labelled "NO" are skipped.
				int row = 0;

				for (int i=0; i<PlayerTeam.Count; i++){

				if (PlayerTeam [i].BowlerBowlingType != BOWLER_TYPE.NONE && PlayerTeam [i].BowlerBowlingTypeLabel != "NO") {
					gui.DrawTexture (126, y + 15 + 12 + row * 31, 740, 32, IMAGE_TYPE.NEW_TEX_SELECT_BATBOWL_COMMON_BG_LINE);				
					gui.Label (170, y + 20 + 14-3 + row * 31-2-7, 311, 43, PlayerTeam [i].Name + "  (" + PlayerTeam [i].BowlerBowlingTypeLabel + ")", 23, Color.white);
					gui.Label (514, y + 20 + 14-3 + row * 31-2-7, 246, 43, "" + PlayerTeam [i].OverCount, 23, Color.white);
					gui.Label (604, y + 20 + 14-3 + row * 31-2-7, 246, 43, "" + PlayerTeam [i].Maidens, 23, Color.white);
					gui.Label (693, y + 20 + 14-3 + row * 31-2-7, 246, 43, "" +  PlayerTeam [i].BowlerRuns, 23, Color.white);
					gui.Label (785, y + 20 + 14-3 + row * 31-2-7, 246, 43, "" +PlayerTeam [i].Wickets, 23, Color.white);


					// The button is tested before availability, so tapping an unavailable row
					// falls into the else branch and only keeps its greyed-out overlay.
					if (!isbackkey && gui.Button (126, y + 15 + 12 + row * 31, 740, 32, "", GUIStyle.none)
						&& PlayerTeam [i].isBowlerAvailable && PlayerTeam [i].BowlerBowlingType != BOWLER_TYPE.NONE) {
							// The plate uses row, not i, so the third listed bowler (row 2) gives
							// y + 62.
							Bowler_Selected_plate_y = y + row * 31;
							BowlerIndex = PlayerTeam [i].PlayerId;
					
					} else {
						if (!PlayerTeam [i].isBowlerAvailable || PlayerTeam [i].BowlerBowlingType == BOWLER_TYPE.NONE) {
							gui.DrawTexture (126, y + 15 + 12 + row * 31, 740, 32, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_NOT_AVAILABLE);				
						}
					}
					row++;
				}
				}
				// Draws the selected bowler's row again over the list with the selection line,
				// using the stored plate y and PlayerTeam[BowlerIndex].
				gui.DrawTexture (126, Bowler_Selected_plate_y + 12 + 14, 740, 32, IMAGE_TYPE.NEW_TEX_SELECT_BATBOWL_COMMON_SELECTION_LINE);				
				gui.Label (170, Bowler_Selected_plate_y + 12 + 14-3, 311, 43, PlayerTeam [BowlerIndex].Name + "  (" + PlayerTeam [BowlerIndex].BowlerBowlingTypeLabel + ")", 23, Color.white);
				gui.Label (514, Bowler_Selected_plate_y + 12 + 14-3, 246, 43, "" + PlayerTeam [BowlerIndex].OverCount, 23, Color.white);
				gui.Label (604, Bowler_Selected_plate_y + 12 + 14-3, 246, 43, "" + PlayerTeam [BowlerIndex].Maidens, 23, Color.white);
				gui.Label (693, Bowler_Selected_plate_y + 12 + 14-3, 246, 43, "" + PlayerTeam [BowlerIndex].BowlerRuns, 23, Color.white);
				gui.Label (785, Bowler_Selected_plate_y + 12 + 14-3, 246, 43, "" + PlayerTeam [BowlerIndex].Wickets, 23, Color.white);
			
			
			
			
			if (!isbackkey && gui.Button (847, 572, 96, 68, IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE, false, null, "")) {
				// The bowler object is set up only in these four scenes, and only when
				// BowlerScript has an instance.
				if( (Application.loadedLevelName == "InGame") || (Application.loadedLevelName == "BritOval")
					|| (Application.loadedLevelName == "EdgBaston") || (Application.loadedLevelName == "Swalec")){
					if(BowlerScript.SharedInstance!=null)
						BowlerScript.SharedInstance.SetBowlerDetailsObject ();
				}
				// Sets the default again for the next over, stops this behaviour's coroutines and
				// returns straight to play at the pitch view.
				selectBowler = true;
				stopAllCoroutine = false;
				StopAllCoroutines ();
				GameStates.SetCurrent_State_TO (GAME_STATE.INGAME);
				InGamecontroller.SharedInstance.setCurrentInGameStateTo (INGAME_STATES.SHOW_PITCH);
			}
			
		} else {

			// Opponent bowling: the same two lists are built, but the bowler is drawn at random
			// from the available ones.
			if (selectBowler) {
				ArrayList bowlers = new ArrayList ();
				if (Player_Available == null)
					Player_Available = new ArrayList ();
				for (int i = 0; i < OpponentTeam.Count; i++) {
					if (OpponentTeam [i].isBowlerAvailable && OpponentTeam [i].BowlerBowlingType != BOWLER_TYPE.NONE) {
						Player_Available.Add (OpponentTeam [i]);
					}

					if (OpponentTeam [i].BowlerBowlingType != BOWLER_TYPE.NONE) {
						bowlers.Add (OpponentTeam [i]);
					}

				} 
				// Random.Range with int arguments excludes the upper bound, so any entry of
				// Player_Available can come up. The pick is then converted to its position in
				// bowlers.
				BowlerIndex = bowlers.IndexOf((Player_Details)Player_Available [UnityEngine.Random.Range (0, Player_Available.Count)]);
                // m_lastbowlerIndex remembers the previous pick as a position in bowlers.
                // Re-rolling until the pick differs means the same bowler is not chosen twice in a
                // row unless only one is available. For example, with a last pick of 2 and
                // available positions 2 and 4, rolling continues until 4 comes up.
                if (!m_lastbowlerIndex.HasValue)
                {
                    m_lastbowlerIndex = BowlerIndex;
                }
                else
                {
                    while (BowlerIndex == m_lastbowlerIndex && Player_Available.Count > 1)
                    {
                        BowlerIndex = bowlers.IndexOf((Player_Details)Player_Available[UnityEngine.Random.Range(0, Player_Available.Count)]);
                    }
                    m_lastbowlerIndex = BowlerIndex;
                }
				// Uses a 29 pixel step less 2, so position 4 gives y + 114.
				Bowler_Selected_plate_y = y + BowlerIndex * 29-2;
				// BowlerIndex now holds a PlayerId and is used below as a direct OpponentTeam
				// index.
				BowlerIndex = ((Player_Details)bowlers[BowlerIndex]).PlayerId;
				// The bowler object is set up as soon as the random choice is made.
				BowlerScript.SharedInstance.SetBowlerDetailsObject ();
				
				Player_Available.Clear ();
				Player_Available = null;
				selectBowler = false;
			}

			// Here the continue button is handled before the list is drawn; it has the same
			// effects as in the user-bowling branch.
			if (!isbackkey && gui.Button (847, 572, 96, 68, IMAGE_TYPE.BTN_CONTINUE_ARROW_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ARROW_ACTIVE, false, null, "")) {
				if( (Application.loadedLevelName == "InGame") || (Application.loadedLevelName == "BritOval")
					|| (Application.loadedLevelName == "EdgBaston") || (Application.loadedLevelName == "Swalec")){
					if(BowlerScript.SharedInstance!=null)
						BowlerScript.SharedInstance.SetBowlerDetailsObject ();
				}
				selectBowler = true;
				stopAllCoroutine = false;
				StopAllCoroutines ();
				GameStates.SetCurrent_State_TO (GAME_STATE.INGAME);
				InGamecontroller.SharedInstance.setCurrentInGameStateTo (INGAME_STATES.SHOW_PITCH);
			}
				gui.DrawTexture (60,42 , 110, 135, IMAGE_TYPE.NEW_FLAG_INDIA_163x162 + opponentTeamIndex);
				gui.Label (165, 86, 360, 34, "" + TEAMS [ opponentTeamIndex], 34, Color.white, TextAnchor.MiddleCenter);
				int row = 0;				

				// The opponent's list is display only: there are no row buttons, and unavailable
				// bowlers are greyed out.
				for (int i=0; i<OpponentTeam.Count; i++){


				if (OpponentTeam [i].BowlerBowlingType != BOWLER_TYPE.NONE && OpponentTeam [i].BowlerBowlingTypeLabel != "NO") {
					gui.DrawTexture (126, y + 15 + 12 + row * 31, 740, 32, IMAGE_TYPE.NEW_TEX_SELECT_BATBOWL_COMMON_BG_LINE);				

					gui.Label (170, y + 20 + 14-3 + row * 31-2-7, 311, 43, OpponentTeam [i].Name + "  (" + OpponentTeam [i].BowlerBowlingTypeLabel + ")", 23, Color.white);
					gui.Label (514, y + 20 + 14-3 + row * 31-2-7, 246, 43, "" + OpponentTeam [i].OverCount, 23, Color.white);
					gui.Label (604, y + 20 + 14-3 + row * 31-2-7, 246, 43, "" + OpponentTeam [i].Maidens, 23, Color.white);
					gui.Label (693, y + 20 + 14-3 + row * 31-2-7, 246, 43, "" + OpponentTeam [i].BowlerRuns, 23, Color.white);
					gui.Label (785, y + 20 + 14-3 + row * 31-2-7, 246, 43, "" + OpponentTeam [i].Wickets, 23, Color.white);
					
					if (!OpponentTeam [i].isBowlerAvailable || OpponentTeam [i].BowlerBowlingType == BOWLER_TYPE.NONE) {
						gui.DrawTexture (126, y + 15 + 12 + row * 31, 740, 32, IMAGE_TYPE.TEX_SCOREBOARD_PLAYER_NOT_AVAILABLE);				
					}
					row++;
				}
			
		}
				// Offset comes from BowlerIndex, which now holds a PlayerId: 9 and above give -12,
				// 5 to 8 give -11.5, and anything lower gives -7. Since it is subtracted, it moves
				// the highlight down; index 3 puts the selection line at plate y + 26 + 7 = plate
				// y + 33.
				if (BowlerIndex > 4)
				{
					if (BowlerIndex > 8)
					{
						Offset = -12f;
					}
					else
					{
						Offset = -11.5f;
					}
				}
				else
				{
					Offset = -7f;
				}
				gui.DrawTexture (126, Bowler_Selected_plate_y + 12 + 14-Offset, 740, 32, IMAGE_TYPE.NEW_TEX_SELECT_BATBOWL_COMMON_SELECTION_LINE);				

				// The selected row repeats the name and figures from OpponentTeam[BowlerIndex] at
				// the offset position.
				gui.Label (170 , Bowler_Selected_plate_y + 12 + 14-Offset, 311, 43, OpponentTeam [BowlerIndex].Name + "  (" + OpponentTeam [BowlerIndex].BowlerBowlingTypeLabel + ")", 23, Color.white);
				gui.Label (514 , Bowler_Selected_plate_y + 12 + 14-Offset, 246, 43, "" + OpponentTeam [BowlerIndex].OverCount, 23, Color.white);
				gui.Label (604, Bowler_Selected_plate_y + 12 + 14-Offset, 246, 43, "" + OpponentTeam [BowlerIndex].Maidens, 23, Color.white);
				gui.Label (693, Bowler_Selected_plate_y + 12 + 14-Offset, 246, 43, "" + OpponentTeam [BowlerIndex].BowlerRuns, 23, Color.white);
				gui.Label (785, Bowler_Selected_plate_y + 12 + 14-Offset, 246, 43, "" + OpponentTeam [BowlerIndex].Wickets, 23, Color.white);
			}
			
			
			
			
		// Each footer value is guarded against a missing in-game controller, and a blank label is
		// drawn instead.
		if(InGamecontroller.SharedInstance != null ){			
		gui.Label (265, 518, 400, 100, ""+InGamecontroller.SharedInstance.TotalGameExtras, 21, Color.white);
		}else{
			gui.Label (265, 518, 400, 100,  " ", 21, Color.white);
		}
		if(InGamecontroller.SharedInstance != null ){	
	// Shows overs as done.balls followed by the total in brackets, so 3 overs, 2 balls out of 5
	// reads "3.2(5)".
	gui.Label (551, 518, 400, 100, ""+InGamecontroller.SharedInstance.NoOfOversDone+"."+InGamecontroller.SharedInstance.goodBallCnt+"("+InGamecontroller.SharedInstance.TotalOversToPlay+")", 21, Color.white);
		}else{
			gui.Label (551, 518, 400, 100,  " ", 21, Color.white);

	}
		
		if(InGamecontroller.SharedInstance != null ){	
			gui.Label (719, 518, 400, 100, "" + InGamecontroller.SharedInstance.CurrentMatchRuns + "/" + InGamecontroller.SharedInstance.WicketCount, 21, Color.white);
		}else{
			gui.Label (719, 518, 400, 100, " ", 21, Color.white);
			
		}
		// As on the opener screen, a back press only brings up the toast.
		if (isbackkey) {
			BackKey_PopUp();
		}
	}
}
