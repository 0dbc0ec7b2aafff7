using UnityEngine;
using Xunit;

// Tournament, quick challenges and the mini games.
public class TourTests
{
	static InGamecontroller Match { get { return InGamecontroller.SharedInstance; } }
	static GameManager Gm { get { return GameManager.SharedInstance; } }

	static void Continue()
	{
		Game.TapButton("BTN_CONTINUE_ARROW_NORMAL");
	}

	// The tournament's team select from the main menu (swipes: next teams in the list).
	static void TournamentTeam(int swipes)
	{
		Game.ToMainMenu();
		Game.Press("Tournament");
		Assert.Equal(GAME_STATE.SELECT_TEAM_TOUR, GameStates.currentState);
		for (int i = 0; i < swipes; i++)
			Game.Swipe(700, 300, 300, 300);
	}

	// From the tour match screen: 3 overs, the ground; the first innings ends (its overs done), then the chase
	// ends the way the player's team wins or loses, as the delivery scripts leave the score: the game decision.
	static void PlayTourMatch(bool win)
	{
		Assert.Equal(GAME_STATE.TOUR_TEAMS_MATCH, GameStates.currentState);
		Continue();
		Assert.Equal(GAME_STATE.OTHER_SELECTIONTOUR, GameStates.currentState);
		Continue();
		Host.Wait(2f);
		Assert.Equal(INGAME_STATES.SHOW_ENTIRE_GROUND_VIEW, Match.currentState);

		Match.NoOfOversDone = 3;
		Match.CurrentMatchRuns = 20;
		Match.CheckGameStatus();
		Host.RunFrames(2);
		Assert.Equal(GAME_STATE.INNINGS_END, GameStates.currentState);
		Continue();
		Assert.Equal(21, Match.TargetRuns);

		if (win == Match.isPlayerBatting)
			Match.CurrentMatchRuns = 21;
		else
			Match.NoOfOversDone = 3;
		Match.CheckGameStatus();
		Host.RunFrames(2);
		Assert.Equal(GAME_STATE.GAME_DECISION, GameStates.currentState);
		Assert.Equal(win, Gm.isPlayerTeamWin);
	}

	// Team select (swiped to AUSTRALIA), group table, next tour match, overs, the match won: the win goes into
	// the group table (1 win, 2 points) and the next group match is against the next team of the schedule.
	[Fact]
	public void ATournamentMatchWonFromTheTeamSelectGoesIntoTheGroupTable()
	{
		TournamentTeam(2);
		Assert.Equal("AUSTRALIA", Gm.TounamentTeamName.text);
		Continue();
		Assert.Equal(GAME_STATE.GROUP_POINTS_TABLE, GameStates.currentState);
		Continue();
		Assert.True(Game.Shows("NEW_TEX_GROUPMATCH_TEXT"));
		Assert.True(Game.Shows("AUSTRALIA") && Game.Shows("NEW ZEALAND"));

		PlayTourMatch(true);
		Assert.True(Game.Shows("TEX_YOU_WIN"));
		Continue();
		Assert.Equal(GAME_STATE.GROUP_POINTS_TABLE, GameStates.currentState);
		Assert.Equal(1, PlayerPrefs.GetInt("GroupTable20"));
		Assert.Equal(2, PlayerPrefs.GetInt("GroupTable23"));
		Assert.Equal(1, PlayerPrefs.GetInt("GroupTable31"));
		Assert.Equal(1, PlayerPrefs.GetInt("playerTournamentRoundIndex"));
		Continue();
		Assert.True(Game.Shows("PAKISTAN"));
		Game.NoErrors();
	}

	// Three group wins lead to the semi-final, a won semi-final to the final, and the won final (the
	// trophy) ends the tournament: back to the main menu with the tournament reset.
	[Fact]
	public void GroupWinsLeadToTheSemiFinalTheFinalAndTheTrophy()
	{
		TournamentTeam(0);
		Continue();
		for (int round = 0; round < 3; round++)
		{
			if (round < 2 || GameStates.currentState == GAME_STATE.GROUP_POINTS_TABLE)
				Continue();
			PlayTourMatch(true);
			Continue();
		}
		Assert.Equal(GAME_STATE.TOUR_TEAMS_MATCH, GameStates.currentState);
		Assert.True(Game.Shows("NEW_TEX_SEMIFINAL_TEXT"));
		Assert.True(Gm.Group_B.Contains(Gm.TEAMS[Gm.TournamentOppenentTeamIndex]));
		PlayTourMatch(true);
		Continue();
		Assert.True(Game.Shows("NEW_TEX_FINAL_TEXT"));
		PlayTourMatch(true);
		Assert.True(Game.Shows("TEX_YOU_WIN"));
		Continue();
		Host.Wait(1f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Equal(0, PlayerPrefs.GetInt("playerTournamentRoundIndex"));
		Assert.Equal(0, PlayerPrefs.GetInt("ShowTournamentTeamSelectScreen"));
		Game.NoErrors();
	}

	// A lost group match is a loss in the table and two points to the opponent; with fewer than two
	// group wins the third match ends in "not qualified", whose OK returns to the main menu with the tournament reset.
	[Fact]
	public void GroupLossesGoIntoTheTableAndEndInNotQualified()
	{
		TournamentTeam(0);
		Continue();
		Continue();
		PlayTourMatch(false);
		Assert.True(Game.Shows("TEX_YOU_LOSE"));
		Continue();
		Assert.Equal(GAME_STATE.GROUP_POINTS_TABLE, GameStates.currentState);
		Assert.Equal(1, PlayerPrefs.GetInt("GroupTable01"));
		Assert.Equal(0, PlayerPrefs.GetInt("GroupTable03"));
		Assert.Equal(1, PlayerPrefs.GetInt("GroupTable30"));
		Assert.Equal(2, PlayerPrefs.GetInt("GroupTable33"));

		Continue();
		PlayTourMatch(false);
		Continue();
		Continue();
		PlayTourMatch(false);
		Continue();
		Assert.True(Game.Shows("You are not qualified for next round"));
		Game.TapButton("NEW_BTN_OK_NORMAL");
		Host.Wait(1f);
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Equal(0, PlayerPrefs.GetInt("playerTournamentRoundIndex"));
		Assert.Equal(0, Gm.GroupTable[3, 0]);
		Game.NoErrors();
	}

	// the power-up as the store leaves it bought
	static void OwnJumpToSemiFinal()
	{
		PlayerPrefs.SetInt(Gm.StoreProducts[(int)STORE.JUMP_TO_SEMIFINAL], 1);
	}

	// The jump-to-semi-final power-up: owned at the team select, the first match is the semi-final;
	// owned during the group stage, the group match's end jumps to the semi-final and uses it up.
	[Fact]
	public void JumpToSemiFinalSkipsTheGroupStage()
	{
		TournamentTeam(0);
		OwnJumpToSemiFinal();
		Continue();
		Assert.Equal(GAME_STATE.TOUR_TEAMS_MATCH, GameStates.currentState);
		Assert.True(Game.Shows("NEW_TEX_SEMIFINAL_TEXT"));

		TournamentTeam(0);
		Continue();
		Continue();
		OwnJumpToSemiFinal();
		PlayTourMatch(false);
		Continue();
		Assert.Equal(GAME_STATE.TOUR_TEAMS_MATCH, GameStates.currentState);
		Assert.True(Game.Shows("NEW_TEX_SEMIFINAL_TEXT"));
		Assert.False(Store.SharedInstance.isUnLock(STORE.JUMP_TO_SEMIFINAL));
		Game.NoErrors();
	}

	// The weekly tournament's quit popup (the state its save-data popup's No sets): Yes starts a new weekly match.
	[Fact]
	public void WeeklyTournamentQuitPopupStartsANewWeeklyMatch()
	{
		Game.ToMainMenu();
		GameStates.SetCurrent_State_TO(GAME_STATE.WEEKLY_SURE_QUIT_POPUP);
		Host.RunFrames(2);
		Assert.True(Game.ShowsText("You will lose all your previous data"));
		Game.TapButton("BTN_YES_NORMAL");
		Host.Wait(2f);
		Assert.Equal("W", Gm.DataPrefix);
		Assert.Equal(1, PlayerPrefs.GetInt("WisPlayingWeekly_TournamentSET"));
		Assert.Equal(INGAME_STATES.SHOW_ENTIRE_GROUND_VIEW, Match.currentState);
		Game.NoErrors();
	}

	// The quick challenge list from the main menu, then the beginner card: sub-challenges one.
	static void BeginnerChallenges()
	{
		Game.ToMainMenu();
		Game.Press("Challenges");
		Host.Wait(1f);
		Assert.Equal(GAME_STATE.QUICK_CHALLANGES, GameStates.currentState);
		Assert.True(Game.Shows("TEX_CHALLENGE_SUBCHALLENGE_POPUP_TITLE_1"));
		Game.Tap(387, 357);
		Host.Wait(1f);
		Assert.Equal(GAME_STATE.SUB_CHALLANGES_ONE, GameStates.currentState);
	}

	// The beginner's first sub-challenge (open, the next ones locked), its match chased with two fours:
	// the challenge result shows the objectives' coins, the coins are added, and next match opens sub-challenge two.
	[Fact]
	public void AChallengeWonShowsItsResultAddsItsCoinsAndUnlocksTheNext()
	{
		BeginnerChallenges();
		Assert.True(Game.Shows("Hit 2 fours"));
		Assert.True(Game.Shows("TEX_CHALLENGE_SUBCHALLENGE_POPUP_LOCK"));
		Game.Tap(493, 379);
		Host.Wait(2f);
		Assert.Equal(INGAME_STATES.SHOW_ENTIRE_GROUND_VIEW, Match.currentState);
		Assert.True(Gm.isPlayingQuickChallenges);

		Match.fourHitCount_SC_FIRST = 2;
		Match.CurrentMatchRuns = Match.TargetRuns;
		Match.CheckGameStatus();
		Host.RunFrames(2);
		Assert.Equal(GAME_STATE.GAME_DECISION, GameStates.currentState);
		Assert.True(Game.Shows("CHALLENGE RESULT"));
		Assert.True(Game.Shows("Primary Objective = 50"));
		Assert.True(Game.Shows("Secondary Objective 1 = 50"));
		Assert.True(Game.Shows(" Secondary Objective 2 = 0"));
		Assert.Equal(2, PlayerPrefs.GetInt("SC_First_StarCount1"));
		Assert.Equal(1600 + 250 + 50 + 50 + 17 * 10, PlayerPrefs.GetInt("TotalCoinsEarned"));

		Game.TapButton("NEW_BTN_PAUSE_NEXTMATCH_NORMAL");
		Host.Wait(1f);
		Assert.Equal(GAME_STATE.SUB_CHALLANGES_ONE, GameStates.currentState);
		Assert.Equal(1, PlayerPrefs.GetInt("Subchallenge_1_2"));
		Game.NoErrors();
	}

	// A locked sub-challenge does not start; a challenge lost (overs out short of the target) keeps its
	// star for the objective met, unlocks nothing, and its result's main menu button returns to the menu.
	[Fact]
	public void ALockedChallengeDoesNotStartAndALostOneUnlocksNothing()
	{
		BeginnerChallenges();
		Host.Swipe(700, 300, 300, 300);
		Host.Wait(1f);
		Game.Tap(493, 379);
		Assert.Equal(GAME_STATE.SUB_CHALLANGES_ONE, GameStates.currentState);
		Host.Swipe(300, 300, 700, 300);
		Host.Wait(1f);
		Game.Tap(493, 379);
		Host.Wait(2f);
		Assert.True(Gm.isPlayingQuickChallenges);

		Match.fourHitCount_SC_FIRST = 2;
		Match.NoOfOversDone = Match.TotalOversToPlay;
		Match.CheckGameStatus();
		Host.RunFrames(2);
		Assert.True(Game.Shows("Primary Objective = 0"));
		Assert.Equal(1, PlayerPrefs.GetInt("SC_First_StarCount1"));
		Game.TapButton("NEW_BTN_PAUSE_MAINMENU_NORMAL");
		Host.Wait(1f);
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Equal(0, PlayerPrefs.GetInt("Subchallenge_1_2"));
		Game.NoErrors();
	}

	// The mini games menu: the main menu's mini game button leads to the mini game's scene (one free ball), whose
	// back key returns to the mini games menu.
	static void MiniGames()
	{
		Game.ToMainMenu();
		Game.Press("MiniGame");
		Host.Wait(2f);
		Assert.Equal("MINI_GAME_GECHA", Application.loadedLevelName);
		Assert.Equal(1, GachaManager.totalBalls);
		Game.Back();
		Host.Wait(1f);
		Assert.Equal(GAME_STATE.MINIGAMES, GameStates.currentState);
	}

	// Spin to win (a choice, its coins taken, the gacha with 50 balls) and hit and score (the fun ground).
	[Fact]
	public void SpinToWinTakesTheChoicesCoinsAndHitAndScoreLoadsTheFunGround()
	{
		MiniGames();
		Game.TapButton("BTN_FUN_GAME_SPINNWIN_NORMAL");
		Assert.Equal(GAME_STATE.SPIN_TO_WIN, GameStates.currentState);
		Continue();
		Assert.Equal(GAME_STATE.SPIN_TO_WIN, GameStates.currentState);
		Game.Press("SelectSpin", "SpinButton2");
		Continue();
		Host.Wait(1f);
		Assert.Equal("MINI_GAME_GECHA", Application.loadedLevelName);
		Assert.Equal(1300, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Assert.Equal(50, GachaManager.totalBalls);

		Game.Back();
		Host.Wait(1f);
		Game.TapButton("BTN_FUN_GAME_HITNSCORE_NORMAL");
		Host.Wait(2f);
		Assert.Equal("FunGame", Application.loadedLevelName);
		Assert.True(Gm.isFunMode);
		Assert.True(Game.Shows("CURRENT : 0/0"));
		Game.NoErrors();
	}

	// The balls of a hit-and-score innings as the delivery scripts count them, ended by the batsman's wicket.
	static void FunInnings(int runs, int balls)
	{
		Match.CurrentMatchRuns = runs;
		Match.no_FunBallsPlayed = balls;
		Match.WicketCount = 1;
		Match.CheckGameStatus();
		Host.RunFrames(2);
	}

	// Hit and score lasts till the wicket, shows runs in balls and the best score, kept only when
	// beaten (and across a restart); try again starts from nothing, no returns to the main menu.
	[Fact]
	public void HitAndScoreKeepsItsBestScoreAndTriesAgain()
	{
		MiniGames();
		Game.TapButton("BTN_FUN_GAME_HITNSCORE_NORMAL");
		Host.Wait(2f);
		Match.CurrentMatchRuns = 6;
		Match.CheckGameStatus();
		Assert.NotEqual(INGAME_STATES.RESET_FUN_MODE, Match.currentState);
		FunInnings(10, 3);
		Assert.Equal(INGAME_STATES.RESET_FUN_MODE, Match.currentState);
		Assert.True(Game.Shows(" 10 RUNS IN 3 BALLS "));
		Assert.True(Game.Shows("10 RUNS "));
		Game.TapButton("BTN_YES_NORMAL");
		Host.RunFrames(2);
		Assert.Equal(0, Match.CurrentMatchRuns);
		Assert.True(Game.Shows("YOUR BEST :  3/10"));

		FunInnings(4, 2);
		Assert.True(Game.Shows(" 4 RUNS IN 2 BALLS "));
		Assert.True(Game.Shows("10 RUNS "));
		Game.TapButton("BTN_NO_NORMAL");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Equal(10, PlayerPrefs.GetInt("no_oldMatchRuns"));
		Assert.Equal(3, PlayerPrefs.GetInt("no_oldFunBallPlayed"));
		Game.NoErrors();
	}
}
