using UnityEngine;
using Xunit;

public class StartJobTests
{
	// Job 1: loading screen, sound prompt, legal agreement, main menu with the first run's 1500 coins; they survive a restart.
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
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.True(Game.Shows("1500"));

		Game.Restart();
		Assert.Equal(1500, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Game.NoErrors();
	}
}
