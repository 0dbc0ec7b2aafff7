/*
 * Runs a single-player cricket tournament and several of its menu screens, keeping progress in
 * PlayerPrefs so it survives scene loads. setTournamentParameters reads the saved round and win
 * count, finds the player's group, then calls GetTournamentOpponentTeam. That call picks the
 * opponent and ground: from a fixtures string for rounds 0 to 2, and by a random draw from the
 * other group, cached under SemiFinalTeamIndex and FinalTeamIndex, for rounds 3 and 4.
 * setGroupTablePoints records the player's group result and simulates the other two group teams.
 * Other methods are immediate-mode screens (lose popup, settings, leaderboard) drawn each GUI
 * pass, plus coin, run-total and level bookkeeping.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GreedyGame.Runtime;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Stores a win count of 3 and round index 2 (the last group round) and sets the flag that
	/// shows the team-select screen on the next tournament entry; the menu variant below stores
	/// round 3 instead.
	/// </summary>
	private void setJumpToSemiFinal_from_MatchEnd()
	{
		PlayerPrefs.SetInt ("ShowTournamentTeamSelectScreen", 1);
		playerTournamentWinCount = 3;
		PlayerPrefs.SetInt ("playerTournamentWinCount", playerTournamentWinCount);

		playerTournamentRoundIndex = 2;
		PlayerPrefs.SetInt ("playerTournamentRoundIndex", playerTournamentRoundIndex);

		Store.SharedInstance.Lock(STORE.JUMP_TO_SEMIFINAL);
	}

	/// <summary>
	/// Round index 3 is the value GetTournamentOpponentTeam treats as the semi-final, so the next
	/// setTournamentParameters call draws a semi-final opponent.
	/// </summary>
	public void setJumpToSemiFinal_From_Menu()
	{
		playerTournamentWinCount = 3;
		PlayerPrefs.SetInt ("playerTournamentWinCount", playerTournamentWinCount);
		
		playerTournamentRoundIndex = 3;
		PlayerPrefs.SetInt ("playerTournamentRoundIndex", playerTournamentRoundIndex);
	}
	
	/// <summary>
	/// Called on every GUI pass while the lose popup is up, so each frame redraws it and polls the
	/// OK button.
	/// </summary>
	void Tournament_Lose_PopUp()
	{
		gui.DrawTexture(0f,0f,960f,640f,IMAGE_TYPE.NEW_TEX_COMMON_BG);
		gui.DrawTexture(132f,122f,697f,401f,IMAGE_TYPE.NEW_TEX_POPUP_COMMON_BG);
		gui.Label (288f, 234f, 390f, 96f, "You are not qualified for next round", 35, Color.white, TextAnchor.UpperCenter);

		// && binds tighter than ||, so this reads (!isbackkey && OK clicked) ||
		// gui.isBackKeyPressed: a hardware back press confirms the popup even while isbackkey is
		// set.
		if (!isbackkey && gui.Button (405f, 355f, 128f, 64f, IMAGE_TYPE.NEW_BTN_OK_NORMAL, IMAGE_TYPE.NEW_BTN_OK_ACTIVE, false, null) || gui.isBackKeyPressed)
		{
			gui.isBackKeyPressed = false;
			isbackkey = false;
			TournamentLoseFlag= false;
			
			// Progress is wiped before the main-menu state is set and the scene loaded, so the
			// next tournament starts from round 0 with a fresh group table.
			resetTournament();
			PlayerPrefs.SetInt(DataPrefix + "isShowGameSaveDataPopup",0);
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU); 
			
			Application.LoadLevel("MainMenu");
		}
		
		
		// While a back-key confirmation is pending for this popup, the back-key popup is drawn
		// over it each frame.
		if (isbackkey && TournamentLoseFlag)
		{
			BackKey_PopUp();
			return;		
		}
	}
	
	/// <summary>
	/// GroupTable columns, by use here: 0 wins, 1 losses, 2 draws, 3 points (2 for a win, 1 for a
	/// draw). The player's own match is applied first, so the simulated results below compare
	/// against the updated points. If isPlayerTeamWin and isMatchDraw were both true, the win
	/// branch is taken.
	/// </summary>
	private void setGroupTablePoints()
	{

		if (isPlayerTeamWin) 
		{
			              GroupTable[playerTeamGroupIndex, 0] += 1;//Win 
				GroupTable[playerTeamGroupIndex, 3] += 2;//Points

				GroupTable[opponentTeamGroupindex, 1] += 1;//Loss

		}
		else if (isMatchDraw) 
		{
				GroupTable[playerTeamGroupIndex, 2] += 1;
				GroupTable[opponentTeamGroupindex, 2] += 1;

				GroupTable[playerTeamGroupIndex, 3] += 1;
				GroupTable[opponentTeamGroupindex, 3] += 1;
		}
		else if (!isPlayerTeamWin) 
		{
				GroupTable[playerTeamGroupIndex, 1] += 1;
				GroupTable[opponentTeamGroupindex, 0] += 1;

				GroupTable[opponentTeamGroupindex, 3] += 2;
		}

		int rand;

		// Random.Range(0,100) on ints yields 0..99, so rand < 60 is a 60% chance. A simulated team
		// can win only if its points plus 2 stay at or below the player's. With the player on 2
		// and that team on 0, 0+2 <= 2 allows a win, which ties them at 2. With the player on 0,
		// it always takes a loss. So these teams never pass the player.
		rand = Random.Range (0, 100);
		if (rand < 60 && GroupTable[otherGroupTeam_1, 3]+2 <= GroupTable[playerTeamGroupIndex, 3]) 
		{
			GroupTable [otherGroupTeam_1, 0] += 1;
			GroupTable [otherGroupTeam_1, 3] +=  2;
		}
		else
		{
			GroupTable [otherGroupTeam_1, 1] += 1;
		}

		rand = Random.Range (0, 100);
		if (rand < 60 && GroupTable[otherGroupTeam_2, 3]+2 <= GroupTable[playerTeamGroupIndex, 3]) 
		{
			GroupTable [otherGroupTeam_2, 0] += 1;
			GroupTable [otherGroupTeam_2, 3] +=  2;
		}
		else
		{
			GroupTable [otherGroupTeam_2, 1] += 1;
		}


		// Saving after both simulated results keeps the stored table in step with this match.
		saveGroupTable ();
	}

	/// <summary>
	/// Builds a squad from four '#'-separated strings looked up by the team's name, matched by
	/// position. The names list sets the count, so every other list needs at least as many entries.
	/// Any batsman label other than "RH" becomes left-handed, and any hand label other than
	/// "Right-Hand" becomes left-hand. A bowling label other than the three cases keeps the default
	/// BowlerBowlingType.
	/// </summary>
	List<Player_Details> GetTeamInfo( int teamIndex )
	{
			List<Player_Details> team = new List<Player_Details>();
		
			char[] charSeparators = new char[] { '#' };	   	
		
			string teamData= Team[(string)TEAMS[teamIndex]];
			string[] names = teamData.Split(charSeparators);	
		
			teamData = BatsMan_Type[(string)TEAMS[teamIndex]];
			string[] batsManType = teamData.Split(charSeparators);	
		
		
			teamData = Bowler_Bowling_Type[(string)TEAMS[teamIndex]];
			string[] bowlerBowlingType = teamData.Split(charSeparators);	
		
			teamData = Bowler_Type[(string)TEAMS[teamIndex]];
			string[] bowlerHandType = teamData.Split(charSeparators);	
		
		
			for(int i=0;i< names.Length; i++ )
			{
				Player_Details player = new Player_Details ();
				// PlayerId is the player's position in the names string, not a global id.
				player.PlayerId = i;
				player.Name = names[i];
			
				player.BatsmanTypeLabel = batsManType[i];
				player.batsManType = player.BatsmanTypeLabel.Equals("RH")?BATSMAN_TYPE.RIGHT_HAND:BATSMAN_TYPE.LEFT_HAND;
			
				player.BowlerBowlingTypeLabel = bowlerBowlingType[i];
			
				switch(bowlerBowlingType[i])
				{
					case "Fast":
						player.BowlerBowlingType = BOWLER_TYPE.FAST_BOWLER;
						break;
					case "Medium Fast":
						player.BowlerBowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
						break;
					case "Spin":
						player.BowlerBowlingType = BOWLER_TYPE.SPIN_BOWLER;
						break;
				}
			
			
				player.BowlerHandType = bowlerHandType[i].Equals("Right-Hand")?BOWLER_HAND_TYPE.RIGHT_HAND:BOWLER_HAND_TYPE.LEFT_HAND;
			
				team.Add(player);
			}
			
			return team;
	}
	
	public void setTournamentParameters()
	{
		// PlayerPrefs.GetInt returns 0 for missing keys, so a fresh install starts at round 0 with
		// no wins.
		playerTournamentRoundIndex = PlayerPrefs.GetInt("playerTournamentRoundIndex");

		playerTournamentWinCount = PlayerPrefs.GetInt ("playerTournamentWinCount");
		
		PlayerPrefs.SetInt ("TournamentplayerTeamIndex", TournamentplayerTeamIndex);

		// isPlayerInGroupA must be set before GetTournamentOpponentTeam runs, because that call
		// picks both the player's group and the opposing group from it. The stored pref is
		// inverted relative to the bool: 0 means group A, 1 group B.
		if (Group_A.Contains(TEAMS[TournamentplayerTeamIndex]))
		{
			isPlayerInGroupA = true;
			PlayerPrefs.SetInt ("isPlayerInGroupA", 0);//Player in GroupA
			playerTeamGroupIndex = Group_A.IndexOf(TEAMS[TournamentplayerTeamIndex]);
		}
		else
		{
			isPlayerInGroupA = false;
			PlayerPrefs.SetInt ("isPlayerInGroupA", 1); // Player in GroupB
			playerTeamGroupIndex = Group_B.IndexOf(TEAMS[TournamentplayerTeamIndex]);
		}
		TournamentOppenentTeamIndex = GetTournamentOpponentTeam ((string)TEAMS [TournamentplayerTeamIndex]);
		// Written after the opponent lookup because GetTournamentOpponentTeam is what sets
		// TourGroundIndex.
		PlayerPrefs.SetInt (DataPrefix + "GroundIndex", TourGroundIndex);
		PlayerPrefs.SetInt ("TournamentOppenentTeamIndex", TournamentOppenentTeamIndex);
	}
	
	/// <summary>
	/// Returns the opponent's index in TEAMS for the current round and sets TourGroundIndex as a
	/// side effect. Rounds outside 0..4 reset the whole tournament and return 0.
	/// </summary>
	private int GetTournamentOpponentTeam(string playerTeamName)
	{
		updatePlayerTournamentRoundIndex = true;
		
		ArrayList opponentGroup = (isPlayerInGroupA ? Group_B : Group_A);

		
		if (playerTournamentRoundIndex <= 2) 
		{
			// The fixtures entries read here are 0-2, the opponents for rounds 0-2, and 3-5, their
			// grounds. In round 1, for example, the opponent is fixtures[1], the ground
			// fixtures[4], and the two other group teams are fixtures[2] and fixtures[0].
			string[] fixtures = Matches[playerTeamName].Split(new char[]{'#'});
			TourGroundIndex = GROUND.IndexOf(fixtures[playerTournamentRoundIndex+3]);

			ArrayList PlayerGroup = isPlayerInGroupA ? Group_A : Group_B;
			opponentTeamGroupindex = PlayerGroup.IndexOf(fixtures[playerTournamentRoundIndex]);

			// Picks the two group teams not playing the player this round; setGroupTablePoints
			// simulates their results.
			switch(playerTournamentRoundIndex)
			{
				case 0:
					otherGroupTeam_1 = PlayerGroup.IndexOf(fixtures[1]);
					otherGroupTeam_2 = PlayerGroup.IndexOf(fixtures[2]);
					break;

				case 1:
					otherGroupTeam_1 = PlayerGroup.IndexOf(fixtures[2]);
					otherGroupTeam_2 = PlayerGroup.IndexOf(fixtures[0]);
					break;

				case 2:
					otherGroupTeam_1 = PlayerGroup.IndexOf(fixtures[0]);
					otherGroupTeam_2 = PlayerGroup.IndexOf(fixtures[1]);
					break;
			}

			// Clearing the knockout picks during the group stage makes the semi-final and final
			// opponents be drawn fresh for each tournament.
			PlayerPrefs.SetInt("SemiFinalTeamIndex",-1);
			PlayerPrefs.SetInt("FinalTeamIndex",-1);

			return TEAMS.IndexOf(fixtures[playerTournamentRoundIndex]);
		}
		else if (playerTournamentRoundIndex == 3) 
		{
			// -1 means no semi-final opponent has been drawn yet. Once drawn it is cached, so
			// calling this again in round 3 returns the same team and ground.
			if(PlayerPrefs.GetInt("SemiFinalTeamIndex") == -1)
			{

				
				// Random.Range(0,100) <= 50 covers 51 of 100 values, so the first half of the
				// opposing group (positions 0-1) is picked slightly more than half the time. Each
				// helper then splits its pair the same way.
				if(Random.Range(0,100)<= 50)
				{
					selectFromPart1(opponentGroup);
				}
				else
				{
					selectFromPart2(opponentGroup);
				}	

					
					// Semi-final ground depends on which half the opponent came from: positions
					// 0-1 play at ground 0, positions 2-3 at ground 2.
					if(PlayerPrefs.GetInt("SemiFinalTeamIndex") <= 1)
					{
						TourGroundIndex = 0;
					}
					else
					{
						TourGroundIndex = 2;
					}
					
					return TEAMS.IndexOf(opponentGroup[PlayerPrefs.GetInt("SemiFinalTeamIndex")]);
				
			}
			else
			{
				if(PlayerPrefs.GetInt("SemiFinalTeamIndex") <= 1)
				{
					TourGroundIndex = 0;
				}
				else
				{
					TourGroundIndex = 2;
				}

				return TEAMS.IndexOf(opponentGroup[PlayerPrefs.GetInt("SemiFinalTeamIndex")]);
			}
		}
		else if (playerTournamentRoundIndex == 4) 
		{
			// The final is always at ground 1.
			TourGroundIndex = 1;

			if(PlayerPrefs.GetInt("FinalTeamIndex")== -1)
			{
				// The final opponent comes from the opposite half of the opposing group to the
				// semi-final one: semi position 0 or 1 leads to final position 2 or 3, and the
				// reverse.
				if(PlayerPrefs.GetInt("SemiFinalTeamIndex") <= 1)
				{	
					selectFromFinalPart2();
				}
				else
				{
					SelectFromFinalPart1();
				}	

				return TEAMS.IndexOf(opponentGroup[PlayerPrefs.GetInt("FinalTeamIndex")]);
			}
			else
				return TEAMS.IndexOf(opponentGroup[PlayerPrefs.GetInt("FinalTeamIndex")]);
		}
		
		resetTournament ();
		return 0;
	}
	
	/// <summary>
	/// Returns every tournament pref to its start value (round 0, no wins, no knockout picks, team
	/// index 0) and clears the group table, mirroring the in-memory counters.
	/// </summary>
	public void resetTournament()
	{
		PlayerPrefs.SetInt ("TournamentplayerTeamIndex", 0);
		
		PlayerPrefs.SetInt ("ShowTournamentTeamSelectScreen", 0);
		PlayerPrefs.SetInt("playerTournamentRoundIndex", 0);
		PlayerPrefs.SetInt ("SemiFinalTeamIndex", -1);
		PlayerPrefs.SetInt ("FinalTeamIndex", -1);
		
		PlayerPrefs.SetInt("playerTournamentRoundIndex", 0);
		PlayerPrefs.SetInt ("playerTournamentWinCount", 0);
		
		playerTournamentWinCount = 0;
		playerTournamentRoundIndex = 0;
		
		ResetGroupsPointTable ();
	}
	
	/// <summary>
	/// Stores semi-final position 0 or 1 in the opposing group, with a 51/49 split from the &lt;=
	/// 50 test.
	/// </summary>
	private void selectFromPart1(ArrayList Group)
	{
		if(Random.Range(0,100)<= 50)
			PlayerPrefs.SetInt("SemiFinalTeamIndex",0);
		else
			PlayerPrefs.SetInt("SemiFinalTeamIndex",1);
	}
	private void selectFromPart2(ArrayList Group)
	{
		if(Random.Range(0,100)<= 50)
			PlayerPrefs.SetInt("SemiFinalTeamIndex",2);
		else
			PlayerPrefs.SetInt("SemiFinalTeamIndex",3);
	}

	
	/// <summary>
	/// These two pick the final opponent's position in the opposing group: 0 or 1 here, 2 or 3
	/// below.
	/// </summary>
	private void SelectFromFinalPart1()
	{
		if (Random.Range (0, 100) <= 50)
			PlayerPrefs.SetInt ("FinalTeamIndex", 0);
		else
			PlayerPrefs.SetInt ("FinalTeamIndex", 1);
	}
	private void selectFromFinalPart2()
	{
		if (Random.Range (0, 100) <= 50)
			PlayerPrefs.SetInt ("FinalTeamIndex", 2);
		else
			PlayerPrefs.SetInt ("FinalTeamIndex", 3);
	}

	/// <summary>
	/// Adds to both the lifetime total and the spendable balance and saves them. The per-match
	/// figure is only set when an in-game controller exists, that is, during a match.
	/// </summary>
	public void updateTotalcoinsEarned(int coinsEarned)
	{
		TotalCoinsEarned += coinsEarned;
		Total_Coins += coinsEarned;
		SaveInGameData ();

		PlayerPrefs.SetInt ("TotalCoinsEarned", TotalCoinsEarned);

		if(InGamecontroller.SharedInstance != null)
		{
			CurrentCoinsEarned = coinsEarned;
			InGamecontroller.SharedInstance.CurrentCoinsEarned = coinsEarned;
		}
	}
	  
	/// <summary>
	/// Parks the settings panel fully off-screen at x = -724 with moveOut -1, so Update leaves it
	/// alone.
	/// </summary>
	public void setSettingParameters()
	{
		setX = -724f;
		moveOut = -1;
	}
	
	
	void OnGUI()
	{
	}
	/// <summary>
	/// Slides setX by 100 per frame, not scaled by frame time. With moveOut 1 it goes from -724 to
	/// 76 after eight frames and is clamped to 0; moveOut stays 1, so it keeps clamping there. With
	/// moveOut 0 it slides back to -724 and then sets moveOut to -1 to stop.
	/// </summary>
	void Update ()
	{
		if(moveOut == 1)
		{
			setX +=100;
			if(setX >= 0f)
			{
				setX = 0f;
			}
		}
		else if(moveOut == 0)
		{
			setX -= 100;
			
			if(setX <= -724f)
			{
				setX = -724f;
				moveOut =-1;
			}
		}
	}
	
	public void settings()
	{
		// The back-key flag is copied and cleared first, so the press is consumed once here and
		// acted on at the bottom of this pass.
		bool backKeyPressed = gui.isBackKeyPressed;
		gui.isBackKeyPressed = false;

		gui.DrawTexture(0f,0f, 960f,640f,IMAGE_TYPE.TEX_COMMON_BG);
		gui.DrawTexture(392f,35f,200f,74f,IMAGE_TYPE.NEW_TEX_SETTINGS_TEXT);
		gui.DrawTexture(138f,142f,663f,294f,IMAGE_TYPE.NEW_TEX_SETTINGS_BG);
		
		
		if(InGamecontroller.SharedInstance != null)
		{
			// During a match, sound and control can't be changed unless the player is batting
			// outside fun mode and past the bowling-start and ready states. GUI.enabled stays
			// false from here until it is set back after the disable plates, so the sound, control
			// and difficulty rows are all drawn under it.
			if (!InGamecontroller.SharedInstance.isPlayerBatting || 
			    SharedInstance.isFunMode ||
			    InGamecontroller.SharedInstance.currentState == INGAME_STATES.START_BOWLING ||
			    InGamecontroller.SharedInstance.currentState == INGAME_STATES.READY_TO_PLAY) 
			{
				GUI.enabled = false;
			
			}
		}
		
			
		if (gui.Button (494f,145, 133f, 47f, IMAGE_TYPE.BTN_SETTING_ON_NORMAL, IMAGE_TYPE.BTN_SETTING_ON_ACTIVE, false, null))
		{
			MySound.SharedInstance.MuteUnmute(false);
			soundCount = 0;
			// soundON is inverted: 0 means sound on, 1 means off.
			PlayerPrefs.SetInt("soundON",0);
			MySound.playSound(SOUND_CLIP.MAIN_MENU, Camera.main.transform, false);
		}
		if (gui.Button (629,145, 133f, 47f, IMAGE_TYPE.BTN_SETTING_OFF_NORMAL, IMAGE_TYPE.BTN_SETTING_OFF_ACTIVE, false, null))
		{
			soundCount = 1;
			PlayerPrefs.SetInt("soundON",1);
			MySound.StopSound(SOUND_CLIP.MAIN_MENU, Camera.main.transform);
		}
		
		// The selected button of each pair is redrawn in its active image, so the choice shows
		// even without a click. While sound is on, ResumeSound is called on every pass.
		if (PlayerPrefs.GetInt("soundON") == 0)
		{
			gui.DrawTexture(494,145, 133f, 47f, IMAGE_TYPE.BTN_SETTING_ON_ACTIVE);
			gui.DrawTexture(629,145, 133f, 47f, IMAGE_TYPE.BTN_SETTING_OFF_NORMAL);

			MySound.SharedInstance.ResumeSound();
		}
		else
		{
			gui.DrawTexture(494 ,145, 133f, 47f, IMAGE_TYPE.BTN_SETTING_ON_NORMAL);
			gui.DrawTexture(629 ,145, 133f, 47f, IMAGE_TYPE.BTN_SETTING_OFF_ACTIVE);
		}
		
		if (gui.Button (494,230, 133f, 47f, IMAGE_TYPE.BTN_SETTING_SWIPE_NORMAL, IMAGE_TYPE.BTN_SETTING_SWIPE_ACTIVE, false, null))
		{
			controlCount = 0;
			
		}
		
		if (gui.Button (629,230, 133f, 47f, IMAGE_TYPE.BTN_SETTING_TAP_NORMAL, IMAGE_TYPE.BTN_SETTING_TAP_ACTIVE, false, null))
		{
			controlCount = 1;
		}
		
		// controlCount 0 shows swipe as selected and 1 shows tap; it is only written to
		// PlayerPrefs when leaving through back.
		if (controlCount == 0)
		{
			gui.DrawTexture(494,230, 133f, 47f, IMAGE_TYPE.BTN_SETTING_SWIPE_ACTIVE);
			gui.DrawTexture(629,230, 133f, 47f, IMAGE_TYPE.BTN_SETTING_TAP_NORMAL);
		}
		else
		{
			gui.DrawTexture(494 ,230, 133f, 47f, IMAGE_TYPE.BTN_SETTING_SWIPE_NORMAL);
			gui.DrawTexture(629 ,230, 133f, 47f, IMAGE_TYPE.BTN_SETTING_TAP_ACTIVE);
		}

		
		// tempDifficultyCount is only held in the field here; nothing on this screen saves it.
		if (gui.Button (494,308, 133f, 47f, IMAGE_TYPE.BTN_EASY_NORMAL, IMAGE_TYPE.BTN_EASY_ACTIVE, false, null))
		{
			tempDifficultyCount = 0;			
		}
		
		if (gui.Button (629,308, 133f, 47f, IMAGE_TYPE.BTN_HARD_NORMAL, IMAGE_TYPE.BTN_HARD_ACTIVE, false, null))
		{
			tempDifficultyCount = 1;
						
		}
		
		if (tempDifficultyCount == 1)
		{
			gui.DrawTexture(629,308, 133f, 47f, IMAGE_TYPE.BTN_HARD_ACTIVE);
			gui.DrawTexture(494,308, 133f, 47f, IMAGE_TYPE.BTN_EASY_NORMAL);
		}
		else
		{
			gui.DrawTexture(629 ,308, 133f, 47f, IMAGE_TYPE.BTN_HARD_NORMAL);
			gui.DrawTexture(494 ,308, 133f, 47f, IMAGE_TYPE.BTN_EASY_ACTIVE);
		}

		if(InGamecontroller.SharedInstance != null)
		{
			if (!InGamecontroller.SharedInstance.isPlayerBatting || 
			    SharedInstance.isFunMode ||
			    InGamecontroller.SharedInstance.currentState == INGAME_STATES.START_BOWLING ||
			    InGamecontroller.SharedInstance.currentState == INGAME_STATES.READY_TO_PLAY) 
			
			{
				// Grey plates cover the sound and control rows under the same condition that
				// disabled them, and then GUI.enabled is restored.
				gui.DrawTexture(493 ,145, 133f, 47f, IMAGE_TYPE.TEX_DISABLEPLATE_NEW);
				gui.DrawTexture(629 ,145, 133f, 47f, IMAGE_TYPE.TEX_DISABLEPLATE_NEW);
				gui.DrawTexture(494 ,230, 133f, 47f, IMAGE_TYPE.TEX_DISABLEPLATE_NEW);
				gui.DrawTexture(628 ,230, 133f, 47f, IMAGE_TYPE.TEX_DISABLEPLATE_NEW);
				
				GUI.enabled = true;
			}
		}

		
		if ((gui.Button (19f,572f, 96f,68f, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL, IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE, false, null  ) || backKeyPressed)) 
		{
			gui.isBackKeyPressed = false;
			isbackkey = false;
			// Time scale goes back to 1 when leaving. soundCount and commentraryCount become 1
			// when their pref is 0.
			setTimeScale(1f);
			
			soundCount = (PlayerPrefs.GetInt("soundON") == 0) ? 1:0;
			commentraryCount = (PlayerPrefs.GetInt("commentaryON") == 0) ? 1:0;
			
			// controlCount and cameraCount are written and then read straight back, so the fields
			// match what is stored.
			PlayerPrefs.SetInt("controlCount", controlCount);
			PlayerPrefs.SetInt("cameraCount", cameraCount);

			cameraCount = PlayerPrefs.GetInt("cameraCount");
			controlCount = PlayerPrefs.GetInt("controlCount");
			
			// With no in-game controller the screen was opened from the menu, so it returns there;
			// otherwise it returns to the match.
			if(InGamecontroller.SharedInstance == null)
			{
			    GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);  	
			}
			else
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);  	
			}

		}
	}

	/// <summary>
	/// Coroutine that waits half a second, then picks the same return state as the settings back
	/// button.
	/// </summary>
	IEnumerator WaitFortap()
	{
		
		yield return new WaitForSeconds(0.5f);
		if(InGamecontroller.SharedInstance == null)
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);  	
		}
		else
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);  	
		}
	}
	
	/// <summary>
	/// Coming-soon screen that returns to whatever state opened it.
	/// </summary>
	public void MultiPlayer()
	{
		gui.DrawTexture(0f,0f, 960f,640f,IMAGE_TYPE.TEX_COMING_SOON);
		
		
		if (gui.Button (113f,530f, 163f, 68f, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false, null  ) ) 
		{
			GameStates.SetCurrent_State_TO(GameStates.previousState);  	
		}
	}
	
	public void LeaderBoard()
	{
		gui.DrawTexture(0f,0f, 960f,640f,IMAGE_TYPE.TEX_COMMON_BG);
		
		if (gui.Button (111f,531f, 163f, 68f, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false, null  ) ) 
		{
			
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			// The loading indicator is hidden only if a loading manager exists.
			if(IGameLoading._loadingmanager!=null)
			{
				IGameLoading._loadingmanager.SetLoader(false);
			}
		
		}
		
		gui.DrawTexture(210f,39f, 291f,31f, IMAGE_TYPE.TEX_LEADERBOARD_TEXT); //Leader Board
		
		gui.DrawTexture(100f,15f,  84f,85f, IMAGE_TYPE.BTN_LEADERBOARD_NORMAL);
		
		gui.DrawTexture(33f,119f, 861f,66f, IMAGE_TYPE.TEX_LEADERBOARD_POWERSTRIP);
		
		gui.DrawTexture(33f,187f, 861f,362f, IMAGE_TYPE.TEX_LEADERBOARD_FRAME);
		
		
		DisplayLeaderBoard();
		
		
		if (gui.Button (663f,531f, 187f, 69f, IMAGE_TYPE.BTN_REFRESH_NORMAL, IMAGE_TYPE.BTN_REFRESH_ACTIVE, false, null  ) ) 
		{
		}
	}

	/// <summary>
	/// Checks the three bat flags in order, so the last one set to "true" wins: Bat0 and Bat1 both
	/// "true" give multiplier 4 and BatNo 1. If none is "true", the previous values stay.
	/// </summary>
	public void GetBatIcon()
	{
	/* * 2x Bat is Available
	 * 4x Bat is Available
	 * 8x Bat is Available
	 */
		if (Bat0.Equals ("true")) {
			BatPowerMultiplier = 2;
			BatNo = 0;
		}

		if (Bat1.Equals ("true")) {
			BatPowerMultiplier = 4;
			BatNo = 1;
		}
		if (Bat2.Equals ("true")) {
			BatPowerMultiplier = 8;
			BatNo = 2;
		}
	}

	/// <summary>
	/// Chooses the bat multiplier the same way as GetBatIcon, then pays the match reward. A draw
	/// refunds the stake and a loss pays nothing.
	/// </summary>
	public void GetBatCoins()
	{
		if (Bat0.Equals ("true")) {
			BatPowerMultiplier = 2;
			BatNo = 0;
		}
		
		if (Bat1.Equals ("true")) {
			BatPowerMultiplier = 4;
			BatNo = 1;
		}
		if (Bat2.Equals ("true")) {
			BatPowerMultiplier = 8;
			BatNo = 2;
		}


		if (isPlayingTournament) 
		{
			if (isMatchDraw) 
			{
			
				Total_Coins += PlayerPrefs.GetInt (DataPrefix + "BetValue");
			} 
			else if (isPlayerTeamWin && !isMatchDraw && playerTournamentRoundIndex >= 4) 
			{

				Total_Coins += PlayerPrefs.GetInt (DataPrefix + "BetValue") * 2 + (CurrentMatchRuns * BatPowerMultiplier) + 1000;
				StarCount++;
			} 
			else if (isPlayerTeamWin && !isMatchDraw) 
			{
				if(isPlayerBatting == true)
				{
					Total_Coins += PlayerPrefs.GetInt (DataPrefix + "BetValue") *  2 + (CurrentMatchRuns * BatPowerMultiplier);
				}
				else
				{
					// When the player wins without batting in this match, the reward uses the run
					// margin instead. With stake 100, target 150, 120 runs and multiplier 4, that
					// is 200 + 30*4 = 320.
					Total_Coins += PlayerPrefs.GetInt (DataPrefix + "BetValue") *  2 + ((TargetRuns - CurrentMatchRuns)* BatPowerMultiplier);
				}
			} 
			else 
			{
				
			}
			
		} 
		else 
		{
			if (isMatchDraw) 
			{
				
				Total_Coins += PlayerPrefs.GetInt (DataPrefix + "BetValue");
			} 
			else if (isPlayerTeamWin && !isMatchDraw) 
			{
				if(isPlayerBatting == true)
				{
					Total_Coins += PlayerPrefs.GetInt (DataPrefix + "BetValue") *  2 + (CurrentMatchRuns * BatPowerMultiplier);
				}
				else
				{
					Total_Coins += PlayerPrefs.GetInt (DataPrefix + "BetValue") *  2 + ((TargetRuns - CurrentMatchRuns)* BatPowerMultiplier);
				}
			} 

		}

		// The balance is persisted under "Initial_coin" and read back.
		PlayerPrefs.SetInt("Initial_coin", Total_Coins);
		Total_Coins = PlayerPrefs.GetInt("Initial_coin");

		if(PlayerPrefs.GetInt ("CurrentRewardCoins") >= PlayerPrefs.GetInt ("ToEarnRewardMoney") && PlayerPrefs.GetInt ("ToEarnRewardMoney")>0)
		{
		}
	}

	/// <summary>
	/// Draws a star label only for counts 1 to 3; any other count draws nothing.
	/// </summary>
	public  void GetAchievementsStar()
	{
		switch (StarCount) 
		{
		case 1:
			{
				gui.Label(10, 20, 200, 200, "One Star Rated");
				break;
			}
		case 2:
			{
				gui.Label(10, 20, 200, 200, "Two Star Rated");
				break;			
			}
		case 3 :
			{
				gui.Label(10, 20, 200, 200, "Three Star Rated");
				break;			
			}
			
		}
	}

	/// <summary>
	/// In batting-only mode the score is posted right away and again after saving; bowling-only
	/// adds no runs. Once Total_Runs passes 5000, every call adds another star.
	/// </summary>
	public void GetTotalRuns()
	{
		if (isBattingOnly) 
		{
			Total_Runs += CurrentMatchRuns;
			GPGSManager.Instance.PostScore("YOUR_LEADERBOARD_ID",Total_Runs);

		} 

		else if (isBowlingOnly) 
		{
		}

		else if (isBattingBowling) 
		{
			GetTotalRuns_isBattingBowling();
		}

		PlayerPrefs.SetInt ("Total_Runs", Total_Runs);
		
			//POST SCORE
			GPGSManager.Instance.PostScore("YOUR_LEADERBOARD_ID",SharedInstance.Total_Runs);

		//STAR COUNT
		if(Total_Runs > 5000)
			StarCount++;

		

	}


	public void GetTotalRuns_isBattingBowling()
	{
		if (isPlayerBatting == true) 
		{
			Total_Runs += CurrentMatchRuns;
		}
		else 
		{
			// When the player did not bat, the total grows by TargetRuns - 1: a target of 150 adds
			// 149.
			Total_Runs += TargetRuns - 1;
		}
	}


	/// <summary>
	/// Level bands are 100 runs wide up to 500, 200 wide up to 1500, and 300 wide up to 2700; 2700
	/// and above is 15. For example, 1250 runs falls in 1100-1299, so level 9. Negative totals fall
	/// in the first band, giving level 1.
	/// </summary>
	public void SetGameLevel()
	{
		if (Total_Runs < 100) 
		{
			Total_level = 1;
		}
		else if (Total_Runs >= 100 && Total_Runs < 200) 
		{
			Total_level = 2;
		}
		else if (Total_Runs >= 200 && Total_Runs < 300) 
		{
			Total_level = 3;
		}
		else if (Total_Runs >= 300 && Total_Runs < 400) 
		{
			Total_level = 4;
		}
		else if (Total_Runs >= 400 && Total_Runs < 500) 
		{
			Total_level = 5;
		}
		else if (Total_Runs >= 500 && Total_Runs < 700) 
		{
			Total_level = 6;
		}
		else if (Total_Runs >= 700 && Total_Runs < 900) 
		{
			Total_level = 7;
		}
		else if (Total_Runs >= 900 && Total_Runs < 1100) 
		{
			Total_level = 8;
		}
		else if (Total_Runs >= 1100 && Total_Runs < 1300) 
		{
			Total_level = 9;
		}
		else if (Total_Runs >= 1300 && Total_Runs < 1500) 
		{
			Total_level = 10;
		}
		else if (Total_Runs >= 1500 && Total_Runs < 1800) 
		{
			Total_level = 11;
		}
		else if (Total_Runs >= 1800 && Total_Runs < 2100) 
		{
			Total_level = 12;
		}
		else if (Total_Runs >= 2100 && Total_Runs < 2400) 
		{
			Total_level = 13;
		}
		else if (Total_Runs >= 2400 && Total_Runs < 2700) 
		{
			Total_level = 14;
		}
		else if (Total_Runs >= 2700) 
		{
			Total_level = 15;
		}
	}

	/// <summary>
	/// Same bands as SetGameLevel but computed from the stored run total. The level is saved to
	/// PlayerPrefs and then read back into Total_level.
	/// </summary>
	public  void GetTotal_Level()
	{
		Total_Runs = PlayerPrefs.GetInt ("Total_Runs");
		if (Total_Runs < 100) 
		{
			PlayerPrefs.SetInt ("Total_level", 1);
		}		
		else if (Total_Runs >= 100 && Total_Runs < 200)
		{
			PlayerPrefs.SetInt ("Total_level", 2);
		} 
		else if (Total_Runs >= 200 && Total_Runs < 300)
		{
			PlayerPrefs.SetInt ("Total_level", 3);
		} 
		else if (Total_Runs >= 300 && Total_Runs < 400)
		{
			PlayerPrefs.SetInt ("Total_level", 4);
		} 
		else if (Total_Runs >= 400 && Total_Runs < 500)
		{
			PlayerPrefs.SetInt ("Total_level", 5);
		} 
		else if (Total_Runs >= 500 && Total_Runs < 700)
		{
			PlayerPrefs.SetInt ("Total_level", 6);
		} 
		else if (Total_Runs >= 700 && Total_Runs < 900)
		{
			PlayerPrefs.SetInt ("Total_level", 7);
		} 
		else if (Total_Runs >= 900 && Total_Runs < 1100) 
		{
			PlayerPrefs.SetInt ("Total_level", 8);
		}
		else if (Total_Runs >= 1100 && Total_Runs < 1300) 
		{
			PlayerPrefs.SetInt ("Total_level", 9);
		}
		else if (Total_Runs >= 1300 && Total_Runs < 1500) 
		{
			PlayerPrefs.SetInt ("Total_level", 10);
		}
		else if (Total_Runs >= 1500 && Total_Runs < 1800) 
		{
			PlayerPrefs.SetInt ("Total_level", 11);
		}
		else if (Total_Runs >= 1800 && Total_Runs < 2100) 
		{
			PlayerPrefs.SetInt ("Total_level", 12);
		}
		else if (Total_Runs >= 2100 && Total_Runs < 2400) 
		{
			PlayerPrefs.SetInt ("Total_level", 13);
		}
		else if (Total_Runs >= 2400 && Total_Runs < 2700) 
		{
			PlayerPrefs.SetInt ("Total_level", 14);
		}
		else if (Total_Runs >= 2700) 
		{
			PlayerPrefs.SetInt ("Total_level", 15);
		}
		Total_level = PlayerPrefs.GetInt ("Total_level");
	}

	private void DisplayLeaderBoard()
	{
		textStyle.fontSize = 24;
		textStyle.normal.textColor = Color.white;
		
		// The scroll view's content rect equals its view rect and the scroll position is fixed at
		// zero, so it never scrolls.
		gui.BeginGroup(33,201,861,300, string.Empty);
		UnityEngine.GUI.BeginScrollView(new Rect(0f, 0f, 861f, 300f), Vector2.zero, new Rect(0f, 0f, 861f, 300f), false, false);
		UnityEngine.GUI.EndScrollView();
		
		gui.EndGroup();
	}
	
	
}
