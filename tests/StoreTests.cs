using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests
{
	// A power-up bought in the menu's store (confirmation, success, coins taken) is on the match's HUD and used there.
	[Fact]
	public void PowerUpBoughtWithCoinsIsUsedInAMatch()
	{
		Game.ToMainMenu();
		Game.TapButton("BTN_MENU_STORE_NORMAL");
		Game.Tap(470, 166);                  // bowling tab
		Game.Tap(735, 242);                  // SPEED BALL, 1000
		Assert.True(Game.Shows("Are You Sure You Want To Purchase ? "));
		Game.TapButton("NEW_BTN_YES_NORMAL");
		Assert.True(Game.Shows("Purchase Successful."));
		Game.TapButton("NEW_BTN_OK_NORMAL");
		Assert.True(Game.Shows("TEX_STORE_LOCK"));
		Assert.Equal(600, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Game.Back();

		Game.Press("QuickMatchButton");
		Game.Press("QM_NextButtonClick");
		Game.Press("Overs_5_Button");
		Game.Press("QM_StadiumSelection_Next_Button");
		Game.Press("BowlingOnly");
		Host.Wait(3);
		for (int i = 0; i < 8 && !Game.Shows("BTN_SPEED_BALL_NORMAL"); i++)
		{
			Assert.False(Game.ShowsText("Watch an ad"));   // the store-and-ad screen on the way: no internet, no ad offer
			Game.TapButton(Game.Shows("NEW_BTN_NEXT_ARROW_NORMAL") ? "NEW_BTN_NEXT_ARROW_NORMAL" : "BTN_CONTINUE_ARROW_NORMAL");
			Host.Wait(1);
		}
		Game.TapButton("BTN_SPEED_BALL_NORMAL");
		Assert.True(InGamecontroller.SharedInstance.use_Power_SpeedBall);
		Assert.Equal(0, PlayerPrefs.GetInt("SPEED BALL"));
		Assert.False(Game.Shows("BTN_SPEED_BALL_NORMAL"));
		Game.NoErrors();
	}

	// The store's refusals: a power-up dearer than the coins (insufficient coins popup, nothing taken), a coin pack
	// without internet (the network popup) and with it on the billing stand-in (unpaid: no coins, no popup).
	[Fact]
	public void StoreRefusesAPowerUpTooDearAndTheCoinPackStaysUnpaid()
	{
		Game.ToMainMenu();
		Game.TapButton("BTN_MENU_STORE_NORMAL");
		Game.Tap(734, 395);                  // BAT MAD UMPIRE, 2000
		Game.TapButton("NEW_BTN_YES_NORMAL");
		Assert.True(Game.Shows("Insufficient Coins"));
		Assert.Equal(1600, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Assert.Equal(0, PlayerPrefs.GetInt("BAT MAD UMPIRE"));
		Game.TapButton("NEW_BTN_OK_NORMAL");

		Game.Tap(694, 166);                  // coin packs tab
		Game.Tap(734, 236);
		Assert.True(Game.ShowsText("Network Not reachable."));
		Game.TapButton("NEW_BTN_OK_NORMAL");
		Assert.False(Game.ShowsText("Network Not reachable."));
		Host.Online = true;
		Game.Tap(734, 236);
		Game.TapButton("NEW_BTN_YES_NORMAL");
		Assert.Contains(Host.Log, l => l.Contains("PurchaseProduct(com.seldetro.urf.coin_pack1)"));
		Assert.Equal(1600, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Assert.False(Game.Shows("Purchase Successful."));

		Game.Back();
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Game.NoErrors();
	}

	// Free coins from the menu and the store (ads stand-in, no internet): no video, no coins, no gratification popup.
	[Fact]
	public void FreeCoinsWithoutInternetShowNoVideoAndGiveNothing()
	{
		Game.ToMainMenu();
		Game.TapButton("BTN_FREECOINS_NORMAL");
		Game.TapButton("BTN_MENU_STORE_NORMAL");
		Game.TapButton("BTN_FREECOINS_NORMAL");
		Assert.Contains(Host.Log, l => l.Contains("Toast: No Internet Connection"));
		Assert.DoesNotContain(Host.Log, l => l.Contains("ShowVideoRewardAd"));
		Assert.Equal(GAME_STATE.STORE, GameStates.currentState);
		Assert.Equal(1600, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Game.NoErrors();
	}

	// The achievements screen, from the menu's achievements button: each row locked or unlocked; a drag scrolls
	// the list as far a minute later as at first.
	[Fact]
	public void AchievementsScreenShowsEachAchievementLockedOrUnlocked()
	{
		Game.ToMainMenu();
		Achievement.SharedInstance.UnLock(ACHIEVEMENTS.BOUNDARY_BLASTER);
		Game.Press("AchievementsButton");

		Assert.True(Game.ShowsText("BOUNDARY BLASTER"));
		Assert.Equal(1, Host.DrawList.Count(d => d.Texture == "NEW_TEX_UNLOCK"));
		Assert.Equal(4, Host.DrawList.Count(d => d.Texture == "NEW_TEX_LOCK"));  // the rows in view
		float[] dragged = new float[2];
		for (int i = 0; i < 2; i++)
		{
			float y = GameManager.SharedInstance.scrollPosition.y;
			Game.Swipe(500, 450, 500, 350);
			Host.Wait(1f);
			dragged[i] = GameManager.SharedInstance.scrollPosition.y - y;
			Host.Wait(60f);
		}
		Assert.True(dragged[0] > 0);
		Assert.Equal(dragged[0], dragged[1], 1);

		Game.Tap(480, 163);                  // bowling tab
		Assert.True(Game.ShowsText("RAISE TO BALL"));
		Assert.False(Game.Shows("NEW_TEX_UNLOCK"));

		Game.Back();
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Game.NoErrors();
	}

	// While a match loads, the menu's loading sprite steps through its 3 x 3 cells; the ground hides it.
	[Fact]
	public void LoadingSpriteAnimatesWhileAMatchLoads()
	{
		Game.ToMainMenu();
		Game.Press("QuickMatchButton");
		Game.Press("QM_NextButtonClick");
		Game.Press("QM_StadiumSelection_Next_Button");
		Game.Press("BattingOnly");
		var cells = new System.Collections.Generic.HashSet<Vector2>();
		for (int i = 0; i < 18; i++)
		{
			Host.Frame();
			Rect r = Host.DrawList.Single(d => d.Texture == "TEXTURES/LOADING_SPRITE").Rect;
			cells.Add(new Vector2(r.x, r.y));
			Assert.Equal(255 * 3, r.width, 1);
		}
		Assert.Equal(9, cells.Count);
		Assert.Contains(new Vector2(360 - 255 * 2, 350 - 189 * 2), cells);

		Host.Wait(2f);
		Assert.Equal("BritOval", Application.loadedLevelName);
		Assert.False(Game.Shows("TEXTURES/LOADING_SPRITE"));
		Game.NoErrors();
	}

	// Store rules: the price is taken only when the coins reach it; batting and bowling powers go to their own lists
	// (the jump to the semi-final to neither), and a new start rebuilds the lists from what is owned.
	[Fact]
	public void UnlockTakesThePriceAndListsTheBattingAndBowlingPowersAcrossARestart()
	{
		Game.ToMainMenu();
		Store store = Store.SharedInstance;
		GameManager.SharedInstance.updateTotalcoinsEarned(4400);         // 6000
		store.UnLock(STORE.JUMP_TO_SEMIFINAL);                           // 3000
		store.UnLock(STORE.FIRE_BALL);                                   // 1500
		store.UnLock(STORE.VAMPIRE_BATSMAN);                             // 1500: exactly enough
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoinsEarned"));
		store.UnLock(STORE.SPEED_BALL);                                  // 1000: not enough
		Assert.False(store.isUnLock(STORE.SPEED_BALL));
		Assert.True(GameManager.SharedInstance.store_popup_insufficient_coins);
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoinsEarned"));

		Game.Restart();
		store = Store.SharedInstance;
		Assert.Equal(new[] { STORE.VAMPIRE_BATSMAN }, store.StoreBattingUnLockList);
		Assert.Equal(new[] { STORE.FIRE_BALL }, store.StoreBowlingUnLockList);
		Assert.True(store.isUnLock(STORE.JUMP_TO_SEMIFINAL));
		store.Lock(STORE.JUMP_TO_SEMIFINAL);
		Assert.False(store.isUnLock(STORE.JUMP_TO_SEMIFINAL));
		Game.NoErrors();
	}

	// An achievement unlocks once: its notice shows for a few seconds, and not again.
	[Fact]
	public void AchievementUnlocksOnceAndIsAnnouncedOnce()
	{
		Game.ToMainMenu();
		Achievement achievement = Achievement.SharedInstance;
		achievement.UnLock(ACHIEVEMENTS.DOT_KING);
		Assert.True(achievement.showAchievement);
		Assert.Equal(1, PlayerPrefs.GetInt("DOT KING"));
		Host.Wait(3.5f);
		Assert.False(achievement.showAchievement);

		achievement.UnLock(ACHIEVEMENTS.DOT_KING);
		Assert.False(achievement.showAchievement);
		Assert.True(achievement.isUnLock(ACHIEVEMENTS.DOT_KING));
		Assert.False(achievement.isUnLock(ACHIEVEMENTS.THE_DESOLATOR));
		Game.NoErrors();
	}
}
