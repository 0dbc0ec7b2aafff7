using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The match, its over and innings accounting and the batting swipe.
public class MatchTests
{
	static InGamecontroller Match { get { return InGamecontroller.SharedInstance; } }
	static GameManager Gm { get { return GameManager.SharedInstance; } }

	// A 3 over quick match from the menus: mode is the play mode's button (BattingOnly, BowlingOnly, BatAndBowl).
	static void QuickMatch(string mode)
	{
		Game.ToMainMenu();
		Game.Press("QuickMatchButton");
		Game.Press("QM_NextButtonClick");
		Game.Press("Overs_3_Button");
		Game.Press("QM_StadiumSelection_Next_Button");
		Game.Press(mode);
		Host.Wait(2f);
		Assert.Equal(INGAME_STATES.SHOW_ENTIRE_GROUND_VIEW, Match.currentState);
	}

	static void Continue()
	{
		Game.TapButton("BTN_CONTINUE_ARROW_NORMAL");
	}

	// Batting only: target screen, openers, store, the batsmen walk in, the pitch.
	static void BatToThePitch()
	{
		QuickMatch("BattingOnly");
		Continue();
		Assert.Equal(INGAME_STATES.TARGET_SCREEN, Match.currentState);
		Continue();
		Continue();
		Assert.Equal(GAME_STATE.STORE_AND_AD, GameStates.currentState);
		Game.TapButton("NEW_BTN_NEXT_ARROW_NORMAL");
		Continue();
		Assert.Equal(INGAME_STATES.SHOW_PITCH, Match.currentState);
	}

	// Bowling only: the opponent's target, store, the batsmen walk in, the player's bowler, the pitch.
	static void BowlToThePitch()
	{
		QuickMatch("BowlingOnly");
		Continue();
		Assert.True(Game.ShowsText("OPPONENT NEEDS"));
		Continue();
		Game.TapButton("NEW_BTN_NEXT_ARROW_NORMAL");
		Continue();
		Assert.Equal(GAME_STATE.BOWLER_SELECT_SCREEN, GameStates.currentState);
		Continue();
		Assert.Equal(INGAME_STATES.SHOW_PITCH, Match.currentState);
	}

	// What a delivery script does after a ball: its type and runs, then setOverDetails.
	static void Ball(int runs, BALL_TYPE type = BALL_TYPE.GOOD_BALL)
	{
		Match.BallsTypeList.Add(type);
		Match.CurrentMatchRuns += runs;
		Match.setOverDetails();
	}

	// Ground view, toss won by the player who bats, batsman select, store, batsmen walk in, the HUD,
	// a tap on the pitch: the opponent's bowler picks cursor, speed and spin and the match waits at the bowl;
	// the pause menu and resume.
	[Fact]
	public void QuickMatchGoesFromTheGroundViewThroughTheTossToTheBowl()
	{
		QuickMatch("BatAndBowl");
		Continue();
		Assert.Equal(INGAME_STATES.TOSS_SCREEN, Match.currentState);
		Host.Seed(1);
		Continue();
		Assert.Equal(INGAME_STATES.TOSS_RESULT, Match.currentState);
		Assert.True(Match.playerWinToss);
		Game.TapButton("BTN_TOSS_NEW_BATTING_NORMAL");
		Assert.Equal(GAME_STATE.START_BATSMAN_SELECT_SCREEN, GameStates.currentState);
		Continue();
		Game.TapButton("NEW_BTN_NEXT_ARROW_NORMAL");
		Continue();
		Assert.Equal(INGAME_STATES.SHOW_PITCH, Match.currentState);
		Assert.True(Game.Shows("0/0"));
		Assert.True(Game.Shows("IND"));

		Host.Wait(1f);
		Assert.Equal(2000 + 100, PlayerPrefs.GetInt("Initial_coin"));     // the HUD's frames take no coins
		Game.Tap(480, 300);
		Host.Wait(0.5f);
		Assert.Equal(INGAME_STATES.START_BOWLING, Match.currentState);
		Game.TapButton("NEW_BTN_INGAME_PAUSE_NORMAL");
		Assert.Equal(GAME_STATE.PAUSE_MENU, GameStates.currentState);
		Game.TapButton("NEW_BTN_PAUSE_RESUME_NORMAL");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.Equal(INGAME_STATES.START_BOWLING, Match.currentState);
		Game.NoErrors();
	}

	// The opponent wins the toss and bats: the batsman select, on its way to the match, shows the opponent's openers.
	[Fact]
	public void TheOpponentWinsTheTossAndItsOpenersAreShown()
	{
		QuickMatch("BatAndBowl");
		Continue();
		Host.Seed(0);
		Continue();
		Assert.False(Match.playerWinToss);
		Assert.False(Match.isPlayerBatting);
		var shown = new List<string>();
		for (int i = 0; i < 400; i++)
		{
			Host.Frame();
			if (GameStates.currentState == GAME_STATE.START_BATSMAN_SELECT_SCREEN)
				shown.AddRange(Host.DrawList.ConvertAll(d => d.Text));
		}
		Player_Details striker = Gm.OpponentTeam[0], nonStriker = Gm.OpponentTeam[1];
		Assert.Contains(striker.Name + " (" + striker.BatsmanTypeLabel + ") *", shown);
		Assert.Contains(nonStriker.Name + " (" + nonStriker.BatsmanTypeLabel + ")", shown);
		Assert.DoesNotContain(Gm.PlayerTeam[0].Name + " (" + Gm.PlayerTeam[0].BatsmanTypeLabel + ") *", shown);
		Game.NoErrors();
	}

	// The balls of an over (one wide), the opponent's next bowler (the one left, though he bowled last), the chase
	// won: the game decision shows the win and its coins, and its continue returns to the main menu.
	[Fact]
	public void AnOverOfBallsThenTheChaseWonEndsInTheWinScreenWithItsCoins()
	{
		BatToThePitch();
		int target = Match.TargetRuns;
		List<Player_Details> bowlers = Gm.OpponentTeam.FindAll(p => p.BowlerBowlingType != BOWLER_TYPE.NONE);
		Player_Details left = bowlers.Find(p => p != BowlerScript.SharedInstance.BowlerObject);
		bowlers.ForEach(p => p.isBowlerAvailable = p == left);
		Gm.m_lastbowlerIndex = bowlers.IndexOf(left);
		Ball(1, BALL_TYPE.WIDE_BALL);
		for (int i = 0; i < 6; i++)
			Ball(1);
		Assert.Equal(1, Match.NoOfOversDone);
		Assert.Equal(GAME_STATE.BOWLER_SELECT_SCREEN, GameStates.currentState);
		Host.RunFrames(2);
		Assert.Equal(left.PlayerId, Gm.BowlerIndex);
		Continue();
		Assert.Equal(INGAME_STATES.SHOW_PITCH, Match.currentState);

		Ball(target - Match.CurrentMatchRuns);
		Match.CheckGameStatus();
		Host.RunFrames(2);
		Assert.Equal(GAME_STATE.GAME_DECISION, GameStates.currentState);
		Assert.True(Game.Shows("TEX_YOU_WIN"));
		Assert.True(Game.Shows("COINS EARNED : 200"));
		Assert.Equal(1800, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Continue();
		Host.Wait(1f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Game.NoErrors();
	}

	// The bowler's taps: the field setting, the ball cursor (only on the pitch), the speed meter, the spin.
	[Fact]
	public void TheBowlerSetsTheFieldThePitchOfTheBallItsSpeedAndSpin()
	{
		BowlToThePitch();
		Host.Wait(1f);
		Game.Tap(480, 300);
		Assert.Equal(INGAME_STATES.SET_BALL_CURSOR, Match.currentState);
		Assert.True(Game.Shows("NORMAL"));
		Game.TapButton("BTN_INGAME_RIGHT_ARROW_NORMAL");
		Assert.True(Game.Shows("DEFENSIVE"));
		Assert.Equal(INGAME_STATES.SET_BALL_CURSOR, Match.currentState);

		Game.Tap(470, 450);
		Assert.Equal(INGAME_STATES.SET_BOWLING_SPEED, Match.currentState);
		Assert.Equal(new Vector2(470, 450), BallIndicatorScript.SharedInstance.BallCursor);
		Assert.True(Game.Shows("TEX_BALL_INDICATOR_LEVEL"));
		Game.Tap(480, 300);
		Assert.Equal(BOWLER_TYPE.SPIN_BOWLER, BowlerScript.SharedInstance.BowlerObject.BowlerBowlingType);
		Assert.Equal(INGAME_STATES.SET_SPIN_DIR, Match.currentState);
		Game.Tap(700, 300);
		Assert.Equal(1, BallIndicatorScript.SharedInstance.SpinDirection);
		Assert.Equal(INGAME_STATES.START_BOWLING, Match.currentState);
		Host.RunFrames(2);
		Assert.False(Game.Shows("TEX_BALL_GLOW"));            // no indicator while the ball is bowled
		Game.NoErrors();
	}

	// What the delivery scripts bring up: the run and cancel-run button, the third umpire's decision,
	// and after a wicket the batsman select screen whose continue returns to the match.
	[Fact]
	public void RunAndCancelRunButtonsTheThirdUmpireAndTheNextBatsman()
	{
		BatToThePitch();
		Match.takeRunDecision = true;
		Match.setCurrentInGameStateTo(INGAME_STATES.READY_TO_PLAY);
		Host.RunFrames(2);
		Game.TapButton("BTN_CANCEL_RUN_NORMAL");
		Assert.Equal(BATSMAN_STATES.CANCEL_RUN, BatsmanScript.SharedInstance.currentState);
		Game.TapButton("BTN_TAKE_RUN_NORMAL");
		Assert.Equal(BATSMAN_STATES.RUN, BatsmanScript.SharedInstance.currentState);

		Match.isCaughtOut = true;
		Match.setCurrentInGameStateTo(INGAME_STATES.THIRD_UMPIRE_DECISION);
		Host.RunFrames(2);
		Assert.True(Game.Shows("NOT OUT") && Game.Shows("OUT"));
		Host.Wait(2.5f);
		Assert.Equal(UMPIRE_DECISION.OUT, Umpire.SharedInstance.currentDecision);
		Assert.True(Match.isShowThirdUmpireDecision);
		Effects.SharedInstance.DisplayEffect(EFFECTS.NONE);
		Host.Wait(1f);
		Assert.False(Effects.SharedInstance.showEffect);     // the decision came once

		Match.WicketCount++;
		GameStates.SetCurrent_State_TO(GAME_STATE.BATSMAN_SELECT_SCREEN);
		Match.setCurrentInGameStateTo(INGAME_STATES.BATSMAN_SELECT_SCREEN);
		Host.RunFrames(2);
		Game.TapButton("BTN_CONTINUE_ARROW_NORMAL");
		Assert.Equal(INGAME_STATES.SHOW_PITCH, Match.currentState);
		Assert.True(Game.Shows("NEW_BTN_INGAME_PAUSE_NORMAL"));
		Assert.True(Game.Shows("0/1"));
		Game.NoErrors();
	}

	// The bowling side: a maiden over ending in a wicket hat-trick (bowler's maidens, the total wicket
	// count, achievements), then extras, balls and run rate of the next over and the bowler's runs.
	[Fact]
	public void AnOverIsSixGoodBallsExtrasAsideAndAMaidenHatTrickUnlocksItsAchievements()
	{
		BowlToThePitch();
		Player_Details bowler = BowlerScript.SharedInstance.BowlerObject;
		for (int i = 0; i < 6; i++)
		{
			if (i >= 3)
			{
				Match.WicketCount++;
				Match.updateTotalWicketCount();
				Match.updateTournamentWicketCount();
			}
			Match.WicketSequenceList.Add(i >= 3 ? 1 : 0);
			Ball(0);
		}
		Assert.Equal(1, Match.NoOfOversDone);
		Assert.Equal(1, bowler.Maidens);
		Assert.Equal(1, bowler.OverCount);
		Assert.Equal(3, PlayerPrefs.GetInt("TotalWicketCount"));
		Assert.Equal(0, PlayerPrefs.GetInt("TournamentWicketCount"));
		Assert.True(Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.RAISE_TO_BALL));
		Assert.True(Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.GOLDEN_OVER_BALL));
		Assert.True(Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.BATSMEN_DILEMMA));
		Assert.Equal(GAME_STATE.BOWLER_SELECT_SCREEN, GameStates.currentState);
		Host.RunFrames(2);
		Continue();

		Ball(1, BALL_TYPE.WIDE_BALL);
		Ball(4);
		Ball(1, BALL_TYPE.NO_BALL);
		Ball(2);
		Assert.Equal(2, Match.OverExtras);
		Assert.Equal(2, Match.goodBallCnt);
		Assert.Equal(1, Match.NoOfOversDone);
		Assert.Equal(8f / 8f * 6f, Match.RunRate, 3);
		Assert.Equal(8, BowlerScript.SharedInstance.BowlerObject.BowlerRuns - BowlerScript.SharedInstance.bowlerRunsAtStartOfOver);
		Host.RunFrames(2);
		Assert.True(Game.Shows("8/3"));
		Assert.True(Game.Shows("1.2"));
		Game.NoErrors();
	}

	// CheckGameStatus's endings of a chase (overs out short: the bowling side wins; one run short: a tie;
	// all out: the batting side loses), and a first innings all out: innings end, then the other side's target.
	[Fact]
	public void TheMatchEndsInAWinATieOrALossAndAFirstInningsAllOutSetsTheTarget()
	{
		QuickMatch("BowlingOnly");
		Match.NoOfOversDone = 3;
		Match.CurrentMatchRuns = Match.TargetRuns - 2;
		Match.CheckGameStatus();
		Host.RunFrames(2);
		Assert.Equal(GAME_STATE.GAME_DECISION, GameStates.currentState);
		Assert.True(Game.Shows("TEX_YOU_WIN"));
		Assert.True(Game.Shows("... By 2 Runs"));

		QuickMatch("BowlingOnly");
		Match.NoOfOversDone = 3;
		Match.CurrentMatchRuns = Match.TargetRuns - 1;
		Match.CheckGameStatus();
		Host.RunFrames(2);
		Assert.True(Game.Shows("NEW_TEX_MATCH_TIE"));
		Assert.True(Game.Shows("COINS EARNED : 0"));

		QuickMatch("BattingOnly");
		Match.WicketCount = 10;
		Match.CurrentMatchRuns = 5;
		Match.CheckGameStatus();
		Host.RunFrames(2);
		Assert.True(Game.Shows("TEX_YOU_LOSE"));
		Assert.Equal(1600, PlayerPrefs.GetInt("TotalCoinsEarned"));

		QuickMatch("BatAndBowl");
		Match.WicketCount = 10;
		Match.CurrentMatchRuns = 50;
		Match.CheckGameStatus();
		Host.RunFrames(2);
		Assert.Equal(GAME_STATE.INNINGS_END, GameStates.currentState);
		Assert.True(Game.ShowsText("Need 51 Runs to Win"));
		Continue();
		Assert.Equal(INGAME_STATES.TARGET_SCREEN, Match.currentState);
		Assert.Equal(51, Match.TargetRuns);
		Assert.Equal(0, Match.WicketCount);
		Game.NoErrors();
	}

	// The fours and sixes hat-tricks, counted after each ball as the delivery scripts call them:
	// three in a row make one, six in a row two, a ball between breaks the run.
	[Fact]
	public void FoursAndSixesHatTricksCountEachThreeInARow()
	{
		BatToThePitch();
		int[] fours = { 1, 1, 1, 1, 1, 1 };
		int[] sixes = { 1, 1, 0, 1, 1, 1 };
		List<int> afterFours = new List<int>();
		foreach (int four in fours)
		{
			Match.FourSequenceList.Add(four);
			Match.checkForFoursHatrick();
			afterFours.Add(Match.FourHatrickCount);
		}
		foreach (int six in sixes)
		{
			Match.SixSequenceList.Add(six);
			Match.checkForSixHatrick();
		}
		Assert.Equal(new List<int> { 0, 0, 1, 1, 1, 2 }, afterFours);
		Assert.Equal(1, Match.SixHatrickCount);
		Game.NoErrors();
	}

	// A batting script's Update: each frame it asks the swipe for a shot.
	public class SwipeBat : MonoBehaviour
	{
		public SwipeControl swipe = new SwipeControl();
		public BATSMAN_STATES shot = BATSMAN_STATES.NONE;

		void Update()
		{
			BATSMAN_STATES s = swipe.GetSwipe();
			if (s != BATSMAN_STATES.NONE)
				shot = s;
		}
	}

	static BATSMAN_STATES SwipeShot(SwipeBat bat, float x1, float y1, float x2, float y2)
	{
		bat.shot = BATSMAN_STATES.NONE;
		Game.Swipe(x1, y1, x2, y2);
		return bat.shot;
	}

	// On a ground, a swipe of the striker becomes a shot by its angle; a lofted one tilts the swipe indicator up.
	[Fact]
	public void ASwipeOnTheGroundBecomesAShot()
	{
		BatToThePitch();
		SwipeBat bat = new GameObject("Bat").AddComponent<SwipeBat>();
		Host.RunFrames(1);
		BatsmanScript.SharedInstance.batsManType = BATSMAN_TYPE.RIGHT_HAND;
		Assert.Equal(BATSMAN_STATES.SQUARE_CUT, SwipeShot(bat, 400, 300, 600, 300));
		Assert.Equal(200, BatsmanScript.SharedInstance.SwipeDistance, 1);

		Match.isLaftShot = true;
		bat.swipe.laftPower = LAFT_POWER.HIGH;
		SwipeShot(bat, 480, 400, 480, 200);
		float tilt = GameObject.Find("Swipe_Direction_Indicator").transform.rotation.eulerAngles.x;
		Assert.InRange(tilt, 330f, 335f);
		Game.NoErrors();
	}

	// The shot of each swipe direction (layout coordinates: y grows downwards) for a right and a left
	// handed batsman, front view: twelve shots of 30 degrees each.
	[Theory]
	[InlineData(BATSMAN_TYPE.RIGHT_HAND, 200, 0, BATSMAN_STATES.SQUARE_CUT)]
	[InlineData(BATSMAN_TYPE.RIGHT_HAND, 0, -200, BATSMAN_STATES.FINE_LEG_GLANCE)]
	[InlineData(BATSMAN_TYPE.RIGHT_HAND, 0, 200, BATSMAN_STATES.OFF_DRIVE)]
	[InlineData(BATSMAN_TYPE.RIGHT_HAND, -200, -10, BATSMAN_STATES.HOOK)]
	[InlineData(BATSMAN_TYPE.RIGHT_HAND, -200, 10, BATSMAN_STATES.ON_DRIVE)]
	[InlineData(BATSMAN_TYPE.LEFT_HAND, 200, -10, BATSMAN_STATES.HOOK)]
	[InlineData(BATSMAN_TYPE.LEFT_HAND, 0, -200, BATSMAN_STATES.SCOOP)]
	[InlineData(BATSMAN_TYPE.LEFT_HAND, -200, 0, BATSMAN_STATES.BACKFOOT_PUNCH)]
	[InlineData(BATSMAN_TYPE.LEFT_HAND, 0, 200, BATSMAN_STATES.STRAIGHT_DRIVE)]
	public void TheSwipesAngleGivesTheShotForEitherHand(BATSMAN_TYPE hand, float dx, float dy, BATSMAN_STATES shot)
	{
		BatToThePitch();
		SwipeBat bat = new GameObject("Bat").AddComponent<SwipeBat>();
		Host.RunFrames(1);
		BatsmanScript.SharedInstance.batsManType = hand;
		Assert.Equal(shot, SwipeShot(bat, 480, 320, 480 + dx, 320 + dy));
	}
}
