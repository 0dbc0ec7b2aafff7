using System;
using UnityEngine;
using Xunit;

public class MenuTests
{
	// A later start, up to the screen after the sound prompt (daily bonus or main menu).
	static void StartAgain()
	{
		Game.Restart();
		Host.Wait(5.5f);
		Game.Tap(595, 85);
	}

	// A day later: the daily bonus timer the last claim set has run out.
	static void DayPasses()
	{
		PlayerPrefs.SetString("unbiasedTimer", DateTime.Now.AddSeconds(-1).ToBinary().ToString());
	}

	static void Swipe(float x1, float x2)
	{
		Game.Swipe(x1, 300, x2, 300);
	}

	static void OpenOptionPlate()
	{
		Game.Tap(74, 576);
		Host.Wait(3f);
	}

	// Quick match as far as the chosen play mode loads its ground: teams INDIA v PAKISTAN, second ground, 10 overs, hard.
	static void PlayQuickMatch()
	{
		Game.Press("QuickMatchButton");
		Game.Press("QM_NextButtonClick");
		Game.Press("Ground_2");
		Game.Press("Overs_10_Button");
		Game.Press("Difficulty_Hard_Button");
		Game.Press("QM_StadiumSelection_Next_Button");
		Game.Press("BattingOnly");
		Host.Wait(2f);
	}

	// The daily bonus (the first run's claimed on the way to the menu) shows at a later start a day on; claiming adds
	// the day's coins and leads to the menu. It comes once a day; each day takes the next of the week's seven, and after
	// the seventh the week starts again.
	[Fact]
	public void DailyBonusOncePerDayThroughTheWeekThenAgain()
	{
		Game.ToMainMenu();
		int coins = 1600;
		StartAgain();
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		for (int day = 1; day < 8; day++)
		{
			DayPasses();
			StartAgain();
			Assert.Equal(GAME_STATE.DAILY_BONUS, GameStates.currentState);
			Assert.Equal(day % 7, PlayerPrefs.GetInt("TempCurrentDate"));
			Game.TapButton("BTN_CLAIM_NORMAL");
			coins += GameManager.SharedInstance.DailyCoins[day % 7];
			Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
			Assert.True(Game.Shows(coins.ToString()));
		}
		StartAgain();
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Equal(coins, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Game.NoErrors();
	}

	// Settings from the option plate; back saves the control choice and returns to the menu; it, the sound and the
	// difficulty (the one the matches read) survive a restart.
	[Fact]
	public void SettingsAreSavedOnBackAndKeptAcrossARestart()
	{
		Game.ToMainMenu();
		OpenOptionPlate();
		Game.TapButton("BTN_MENU_SETTINGS_NORMAL");
		Game.TapButton("BTN_SETTING_OFF_NORMAL");
		Game.TapButton("BTN_SETTING_TAP_NORMAL");
		Game.TapButton("BTN_HARD_NORMAL");
		Assert.Equal(0, PlayerPrefs.GetInt("controlCount"));
		Game.TapButton("BTN_BACK_ARROW_NORMAL");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Equal(1, PlayerPrefs.GetInt("controlCount"));
		Assert.Equal(2, PlayerPrefs.GetInt("DifficultyIndex"));

		StartAgain();
		Assert.True(GameManager.SharedInstance.isButtonMode);
		OpenOptionPlate();
		Game.TapButton("BTN_MENU_SETTINGS_NORMAL");
		Assert.True(Game.Shows("BTN_SETTING_OFF_ACTIVE") && Game.Shows("BTN_SETTING_TAP_ACTIVE") && Game.Shows("BTN_HARD_ACTIVE"));
		Game.NoErrors();
	}

	// Help (its two tabs) and about us from the option plate; back returns to the menu.
	[Fact]
	public void HelpAndAboutUsOpenFromTheOptionPlateAndGoBack()
	{
		Game.ToMainMenu();
		OpenOptionPlate();
		Game.TapButton("BTN_MENU_HELP_NORMAL");
		Assert.Equal(GAME_STATE.HELP, GameStates.currentState);
		Assert.True(Game.Shows("NEW_TEX_HELP_BATTING_DETAILS"));
		Game.Tap(635, 105);
		Assert.True(Game.Shows("NEW_TEX_HELP_BOWLING_DETAILS"));
		Game.Back();
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);

		OpenOptionPlate();
		Game.TapButton("NEW_BTN_MENU_INFO_NORMAL");
		Assert.Equal(GAME_STATE.ABOUT_US, GameStates.currentState);
		Assert.True(Game.Shows("T20 STARS 2017"));
		Game.TapButton("BTN_BACK_ARROW_NORMAL");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Game.NoErrors();
	}

	// Quick match set-up: two different teams, ground, overs, difficulty, batting only; the second ground loads.
	[Fact]
	public void QuickMatchSetUpLoadsTheChosenGround()
	{
		Game.ToMainMenu();
		Game.Press("QuickMatchButton");
		Assert.Equal(GAME_STATE.SELECT_TEAM, GameStates.currentState);
		Assert.Equal("INDIA", GameManager.SharedInstance.PlayerTeamName.text);
		Assert.Equal("PAKISTAN", GameManager.SharedInstance.OpponentTeamName.text);
		Swipe(700, 400);
		Assert.Equal("PAKISTAN", GameManager.SharedInstance.PlayerTeamName.text);
		Assert.Equal("AUSTRALIA", GameManager.SharedInstance.OpponentTeamName.text);
		Game.Press("QM_NextButtonClick");
		Assert.Equal(GAME_STATE.OTHER_SELECTION, GameStates.currentState);
		Game.Press("Ground_2");
		Game.Press("Overs_10_Button");
		Game.Press("Difficulty_Hard_Button");
		Assert.Equal("Eden Garden, Kolkatta", GameManager.SharedInstance.QM_GroundName.text);
		Assert.Equal("TEXTURES/10_OVERS_ACTIVE", GameManager.SharedInstance.Overs_10_Img.texture.name);
		Game.Press("QM_StadiumSelection_Next_Button");
		Assert.Equal(GAME_STATE.PLAY_MODE, GameStates.currentState);
		Game.Press("BattingOnly");
		Host.Wait(2f);
		Assert.Equal("Swalec", Application.loadedLevelName);
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.Equal(10, PlayerPrefs.GetInt("QTotalOversToPlay"));
		Assert.Equal(1, PlayerPrefs.GetInt("QplayerTeamIndex"));
		Assert.Equal(2, PlayerPrefs.GetInt("QopponentTeamIndex"));
		Game.NoErrors();
	}

	// The same team on both lists (the opponent list stops at the last team): a popup, no next step, OK closes it.
	[Fact]
	public void QuickMatchWithTheSameTeamTwiceShowsThePopup()
	{
		Game.ToMainMenu();
		Game.Press("QuickMatchButton");
		for (int i = 0; i < 9; i++)
		{
			Swipe(800, 300);
		}
		Assert.Equal("BANGLADESH", GameManager.SharedInstance.PlayerTeamName.text);
		Assert.Equal("BANGLADESH", GameManager.SharedInstance.OpponentTeamName.text);
		Game.Press("QM_NextButtonClick");
		Assert.Equal(GAME_STATE.SELECT_TEAM, GameStates.currentState);
		Assert.True(Game.ShowsText("Both team cannot be same."));
		Game.TapButton("NEW_BTN_OK_NORMAL");
		Assert.False(Game.ShowsText("Both team cannot be same."));
		Game.NoErrors();
	}

	// A quick match left on its ground; at the next start quick match asks, and "yes" resumes it.
	[Fact]
	public void SavedQuickMatchIsResumed()
	{
		Game.ToMainMenu();
		PlayQuickMatch();
		StartAgain();
		Game.Press("QuickMatchButton");
		Assert.Equal(GAME_STATE.GAMEDATASAVE_POPUP, GameStates.currentState);
		Assert.True(Game.ShowsText("PREVIOUS QUICK MATCH PLAYED?"));
		Game.TapButton("NEW_BTN_YES_NORMAL");
		Host.Wait(2f);
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.NotNull(InGamecontroller.SharedInstance);
		Assert.Equal(0, GameManager.SharedInstance.playerTeamIndex);
		Assert.Equal(1, GameManager.SharedInstance.opponentTeamIndex);
		Assert.Equal(0, PlayerPrefs.GetInt("QisShowGameSaveDataPopup"));
		Game.NoErrors();
	}

	// "No" drops the saved match and starts a new set-up: quick match's team select, the tournament's team select.
	[Fact]
	public void SavedMatchPopupStartNewGoesToTheTeamSelect()
	{
		Game.ToMainMenu();
		PlayQuickMatch();
		StartAgain();
		Game.Press("QuickMatchButton");
		Game.TapButton("NEW_BTN_NO_NORMAL");
		Assert.Equal(GAME_STATE.SELECT_TEAM, GameStates.currentState);
		Assert.Equal(0, PlayerPrefs.GetInt("QisShowGameSaveDataPopup"));
		Assert.Equal(0, PlayerPrefs.GetInt("QFistSaveData"));
		Game.Press("QM_BackButtonClick");

		// a tournament match left on its ground
		Game.Press("Tournament");
		for (int i = 0; i < 4; i++)
			Game.TapButton("BTN_CONTINUE_ARROW_NORMAL");
		Host.Wait(2f);
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		StartAgain();
		Game.Press("Tournament");
		Assert.True(Game.ShowsText("PREVIOUS TOURNAMENT PLAYED?"));
		Game.TapButton("NEW_BTN_NO_NORMAL");
		Assert.Equal(GAME_STATE.SELECT_TEAM_TOUR, GameStates.currentState);
		Assert.Equal(0, PlayerPrefs.GetInt("TisShowGameSaveDataPopup"));
		Assert.False(GameManager.SharedInstance.QM_TeamSelectPanel.activeInHierarchy);
		Game.NoErrors();
	}

	// The legal agreement comes once, before the menu; Google Play, not signed in and without internet, leaves the menu as it is.
	[Fact]
	public void LegalAgreementOnceAndGooglePlayWithoutSignIn()
	{
		Game.NewRun();
		Host.Wait(5.5f);
		Game.Tap(595, 85);
		Assert.Equal(GAME_STATE.LEGAL_AGREEMENT, GameStates.currentState);
		Game.TapButton("BTN_DISAGREE_NORMAL");
		Assert.Equal(GAME_STATE.LEGAL_AGREEMENT, GameStates.currentState);
		Game.TapButton("BTN_AGREE_NORMAL");
		Assert.Equal(GAME_STATE.DAILY_BONUS, GameStates.currentState);
		Assert.Equal(1, PlayerPrefs.GetInt("LegalAgreementAccepted"));
		Game.TapButton("BTN_CLAIM_NORMAL");

		StartAgain();
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Game.TapButton("GPGS");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Game.NoErrors();
	}
}
