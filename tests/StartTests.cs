using UnityEngine;
using Xunit;

public class StartTests
{
	// Loading screen, sound prompt, legal agreement, the first daily bonus, main menu with the first run's 1500 + 100
	// coins (the coin tally, 2000, gets the bonus too); they survive a restart.
	[Fact]
	public void FirstRunReachesTheMainMenuWithItsCoinsAndKeepsThemAcrossARestart()
	{
		Game.NewRun();
		Assert.Equal(GAME_STATE.LOADING, GameStates.currentState);
		Assert.True(Game.Shows("TEX_BG_LOADING"));
		Host.Wait(5.5f);
		Assert.Equal(GAME_STATE.SOUND_ONOFF, GameStates.currentState);
		Game.Tap(595, 85);
		Game.TapButton("BTN_AGREE_NORMAL");
		Assert.Equal(GAME_STATE.DAILY_BONUS, GameStates.currentState);
		Game.TapButton("BTN_CLAIM_NORMAL");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.True(Game.Shows("1600"));

		Game.Restart();
		Assert.Equal(1600, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Assert.Equal(2000 + 100, PlayerPrefs.GetInt("Initial_coin"));
		Game.NoErrors();
	}
}
