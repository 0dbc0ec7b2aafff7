/*
 * Draws the end-of-match result screens through the `gui` object and acts on their buttons. Each
 * call redraws one screen and checks its buttons once. For quick challenges, it shows a coin
 * breakdown, then sends analytics, resets match state and loads the MainMenu scene. For normal and
 * tournament matches, `Aftergamedecision` draws the win, lose or tie layout, the reward labels,
 * the margin text and a share message. Its OK button hands off to `skipButton`, which moves the
 * tournament round counters kept in PlayerPrefs forward or returns to the menu. Popups for
 * insufficient coins, tournament loss and share confirmation are drawn last in the same call, so
 * they sit on top of the result screen.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Result screen for a quick challenge. A win offers Next Match, which returns to that tier's
	/// sub-challenge list with the next option selected. A loss offers Main Menu. Both paths clear
	/// the win-screen flags, reset in-game variables and load the MainMenu scene.
	/// </summary>
	private void QuickChallengesAftergamedecision()
	{
		// The flag is set before stopping coroutines so that code checking `stopAllCoroutine` also
		// sees that play has ended.
		this.stopAllCoroutine = true;
		base.StopAllCoroutines();
		this.gui.DrawTexture(86f, 128f, 788f, 367f, IMAGE_TYPE.NEW_TEX_PAUSE_BG, false);
		this.gui.Label(315f, 135f, 295f, 35f, "CHALLENGE RESULT", 28, Color.white, TextAnchor.MiddleCenter, IMAGE_TYPE.MAX);
		this.gui.Label(215f, -15f, 500f, 500f, "Primary Objective = " + this.primaryCoins, 20, Color.white, TextAnchor.MiddleCenter, IMAGE_TYPE.MAX);
		this.gui.Label(215f, 25f, 500f, 500f, "Secondary Objective 1 = " + this.secondary1Coins, 20, Color.white, TextAnchor.MiddleCenter, IMAGE_TYPE.MAX);
		this.gui.Label(215f, 65f, 500f, 500f, " Secondary Objective 2 = " + this.secondary2Coins, 20, Color.white, TextAnchor.MiddleCenter, IMAGE_TYPE.MAX);
		this.gui.Label(345f, 340f, 500f, 500f, "Balls Remaining = " + this.ballsRemaining + " x 10", 20, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
		// The total adds the three objective amounts and 10 coins per remaining ball. For example,
		// 100 + 50 + 25 with 3 balls left gives 100 + 50 + 25 + 30 = 205.
		this.gui.Label(215f, 145f, 500f, 500f, "Total =    " + (this.primaryCoins + this.secondary1Coins + this.secondary2Coins + this.ballsRemaining * 10) + "  Coins", 20, Color.white, TextAnchor.MiddleCenter, IMAGE_TYPE.MAX);
		this.IngameFlag = false;
		if (this.isQuickChallengeWin)
		{
			// The Next Match button is shifted 22 units right and drawn 5 units wider and 2 units
			// taller than the stored `nextmatch` rect. Both textures are the same, so it shows no
			// pressed state.
			if (this.gui.Button(this.nextmatchPos.x + 22f, this.nextmatchPos.y, this.nextmatchSize.x + 5f, this.nextmatchSize.y + 2f, IMAGE_TYPE.NEW_BTN_PAUSE_NEXTMATCH_NORMAL, IMAGE_TYPE.NEW_BTN_PAUSE_NEXTMATCH_NORMAL, false, null, string.Empty))
			{
				this.isCoinsAdded = false;
				this.CallWinOnce = false;
				this.showWinScreen = false;
				// Challenge numbers 0 to 3 select the Beginner, Professional, Legendary and World
				// Class tiers, each with its own SwipeScrollableObjects selector. Any other value
				// skips the analytics and state change, but the reset and scene load below still
				// run.
				switch (SharedInstance.CurrentChallengeNo)
				{
				case 0:
					GameStates.SetCurrent_State_TO(GAME_STATE.SUB_CHALLANGES_ONE);
					// The event reports `currentSelectedOption` before it is advanced below, so it
					// names the challenge just won.
					RGAnalyticsManager.SendEvent("Challenge", "Beginner", SwipeScrollableObjects2.currentSelectedOption + string.Empty, "win", "Next Match", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "Sorce", "1", this.challengerewardcoins + string.Empty, PlayerPrefs.GetInt("TotalCoinsEarned").ToString());
					// `GameObject.Find` returns null when no active object has this name, so this
					// line needs an active SubChallanges1 object in the current scene.
					GameObject.Find("SubChallanges1").transform.GetChild(0).gameObject.SetActive(true);
					// The selection stops at 5: option 4 becomes 5, and option 5 stays 5.
					if (SwipeScrollableObjects2.currentSelectedOption < 5)
					{
						SwipeScrollableObjects2.currentSelectedOption++;
					}
					this.isShowSubChallengesScreen_1 = true;
					break;
				case 1:
					RGAnalyticsManager.SendEvent("Challenge", "Professional", SwipeScrollableObjects3.currentSelectedOption + string.Empty, "win", "Next Match", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "Sorce", "1", this.challengerewardcoins + string.Empty, PlayerPrefs.GetInt("TotalCoinsEarned").ToString());
					GameStates.SetCurrent_State_TO(GAME_STATE.SUB_CHALLANGES_TWO);
					GameObject.Find("SubChallanges2").transform.GetChild(0).gameObject.SetActive(true);
					if (SwipeScrollableObjects3.currentSelectedOption < 5)
					{
						SwipeScrollableObjects3.currentSelectedOption++;
					}
					this.isShowSubChallengesScreen_2 = true;
					break;
				case 2:
					RGAnalyticsManager.SendEvent("Challenge", "Legendary", SwipeScrollableObjects4.currentSelectedOption + string.Empty, "win", "Next Match", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "Sorce", "1", this.challengerewardcoins + string.Empty, PlayerPrefs.GetInt("TotalCoinsEarned").ToString());
					GameStates.SetCurrent_State_TO(GAME_STATE.SUB_CHALLANGES_THREE);
					GameObject.Find("SubChallanges3").transform.GetChild(0).gameObject.SetActive(true);
					if (SwipeScrollableObjects4.currentSelectedOption < 5)
					{
						SwipeScrollableObjects4.currentSelectedOption++;
					}
					this.isShowSubChallengesScreen_3 = true;
					break;
				case 3:
					RGAnalyticsManager.SendEvent("Challenge", "World Class", SwipeScrollableObjects5.currentSelectedOption + string.Empty, "win", "Next Match", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "Sorce", "1", this.challengerewardcoins + string.Empty, PlayerPrefs.GetInt("TotalCoinsEarned").ToString());
					GameStates.SetCurrent_State_TO(GAME_STATE.SUB_CHALLANGES_FOUR);
					GameObject.Find("SubChallanges4").transform.GetChild(0).gameObject.SetActive(true);
					if (SwipeScrollableObjects5.currentSelectedOption < 5)
					{
						SwipeScrollableObjects5.currentSelectedOption++;
					}
					this.isShowSubChallengesScreen_4 = true;
					break;
				}
				// Clearing `isQuickChallengeWin` before the reload means the next result screen
				// starts in the loss branch unless a new win sets it again.
				this.isQuickChallengeWin = false;
				this.resetInGameVariables();
				Application.LoadLevel("MainMenu");
				this.showStamp = false;
			}
		}
		else if (this.gui.Button(this.nextmatchPos.x, this.nextmatchPos.y, this.nextmatchSize.x, this.nextmatchSize.y, IMAGE_TYPE.NEW_BTN_PAUSE_MAINMENU_NORMAL, IMAGE_TYPE.NEW_BTN_PAUSE_MAINMENU_ACTIVE, false, null, string.Empty))
		{
			// Loss path. It clears the same three screen flags as the win path, but sends a "lose"
			// event with no coin fields.
			this.isCoinsAdded = false;
			this.CallWinOnce = false;
			this.showWinScreen = false;
			switch (SharedInstance.CurrentChallengeNo)
			{
			case 0:
				RGAnalyticsManager.SendEvent("Challenge", "Beginner", SwipeScrollableObjects2.currentSelectedOption + string.Empty, "lose", "MainMenu", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				break;
			case 1:
				RGAnalyticsManager.SendEvent("Challenge", "Professional", SwipeScrollableObjects3.currentSelectedOption + string.Empty, "lose", "MainMenu", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				break;
			case 2:
				RGAnalyticsManager.SendEvent("Challenge", "Legendary", SwipeScrollableObjects4.currentSelectedOption + string.Empty, "lose", "MainMenu", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				break;
			case 3:
				RGAnalyticsManager.SendEvent("Challenge", "World Class", SwipeScrollableObjects5.currentSelectedOption + string.Empty, "lose", "MainMenu", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				break;
			}
			this.isQuickChallengeWin = false;
			this.resetInGameVariables();
			// The win path leaves the game state on the tier's sub-challenge screen. This path
			// sets it to MAIN_MENU before loading the scene.
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			Application.LoadLevel("MainMenu");
		}
	}

	/// <summary>
	/// Draws a single Main Menu button. Pressing it only changes the game state and does not load a
	/// scene.
	/// </summary>
	private void Trophy1_Screen()
	{
		if (this.gui.Button(405f, 530f, 146f, 63f, IMAGE_TYPE.BTN_PAUSE_MAIN_MENU_NORMAL, IMAGE_TYPE.BTN_PAUSE_MAIN_MENU_ACTIVE, false, null, string.Empty))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
		}
	}

	/// <summary>
	/// Turns on the ChallengesEffects object once and schedules `loadstamp` 2.5 seconds later.
	/// While the object is already active, repeated calls do nothing, so the stamp is scheduled
	/// only once per activation. `Invoke` looks the method up by its string name, so renaming
	/// `loadstamp` would silently stop the stamp.
	/// </summary>
	private void LoadAnimation()
	{
		if (ChallengesEffects.SharedInstance != null && !ChallengesEffects.SharedInstance.gameObject.activeInHierarchy)
		{
			ChallengesEffects.SharedInstance.gameObject.SetActive(true);
			base.Invoke("loadstamp", 2.5f);
		}
	}

	private void Load_ChallengeEffects()
	{
		if (this.isQuickChallengeWin && this.showStamp && ChallengesEffects.SharedInstance.isshowStamp)
		{
		}
		else if (!this.isQuickChallengeWin && this.showStamp && ChallengesEffects.SharedInstance.isshowStamp)
		{
		}
	}

	/// <summary>
	/// Called by name through `Invoke` in `LoadAnimation`. It raises `showStamp` after the effect
	/// delay.
	/// </summary>
	private void loadstamp()
	{
		this.showStamp = true;
	}

	/// <summary>
	/// Result screen for quick matches and tournament matches. It draws the layout for win, loss or
	/// tie, then the margin text, and builds the share message. It then handles the OK button and
	/// any popup raised by `skipButton`. Popups are drawn after the main layout so they appear over
	/// it.
	/// </summary>
	private void Aftergamedecision()
	{
		// Every flag combination reaches one of the win, loss or tie branches below, so these
		// zeros are always replaced before the OK button is drawn.
		float okButtonX = 0f;
		float okButtonY = 0f;
		this.stopAllCoroutine = true;
		base.StopAllCoroutines();
		if (this.isPlayerTeamWin && !this.isMatchDraw)
		{
			// The camera lookup is cached, so `GameObject.Find` runs only while the field is still
			// null.
			if (this.TieTexture_Camera == null)
			{
				this.TieTexture_Camera = GameObject.Find("TieTexture_Camera");
			}
			this.gui.DrawTexture(50f, 0f, 960f, 640f, IMAGE_TYPE.TEX_WEEKLY_TOUR_BG, false);
			this.gui.DrawTexture(279f, 170f, 405f, 62f, IMAGE_TYPE.TEX_WIN, false);
			this.gui.DrawTexture(0f, 504f, 960f, 124f, IMAGE_TYPE.TEX_YOUWIN_COINS, false);
			// `count` grows by `getCoinCounter`'s result on every call, which makes the displayed
			// coins tick upward. The label is clamped to `Total_Coins`. For example, with a total
			// of 500, a count of 480 and a step of 40, the count becomes 520 but the label shows
			// 500.
			this.count += this.getCoinCounter(this.Total_Coins);
			this.gui.Label(700f, -2f, 250f, 50f, string.Empty + ((this.count >= this.Total_Coins) ? this.Total_Coins : this.count), 20, Color.white, TextAnchor.MiddleCenter, IMAGE_TYPE.MAX);
			if (this.isPlayingTournament)
			{
				// The bet is shown doubled. A stored BetValue of 100 displays 200.
				this.gui.Label(266f, 575f, 500f, 30f, string.Empty + PlayerPrefs.GetInt(this.DataPrefix + "BetValue") * 2, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
				if (this.isPlayerBatting)
				{
					// Batting reward total = runs × multiplier + bet × 2. For example, 60 runs
					// with multiplier 2 and a bet of 100 gives 120 + 200 = 320.
					this.gui.Label(269f, 602f, 500f, 30f, string.Empty + (this.CurrentMatchRuns * this.BatPowerMultiplier + PlayerPrefs.GetInt(this.DataPrefix + "BetValue") * 2), 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
					this.gui.Label(156f, 545f, 500f, 30f, string.Empty + this.CurrentMatchRuns, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
					// When CoinsAdded is 1, the multiplier is recalculated before being drawn.
					// Otherwise the current value is shown. Both branches draw the same two
					// labels.
					if (PlayerPrefs.GetInt(this.DataPrefix + "CoinsAdded") == 1)
					{
						this.CalculateBatPowerMultiplier();
						this.gui.Label(82f, 545f, 500f, 30f, string.Empty + this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
						this.gui.Label(280f, 546f, 500f, 30f, string.Empty + this.CurrentMatchRuns * this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
					}
					else
					{
						this.gui.Label(82f, 545f, 500f, 30f, string.Empty + this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
						this.gui.Label(280f, 546f, 500f, 30f, string.Empty + this.CurrentMatchRuns * this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
					}
				}
				else
				{
					// When not batting, the run figure is the margin `TargetRuns` −
					// `CurrentMatchRuns`. With a target of 150, 120 runs, multiplier 2 and a bet
					// of 100, this is 30 × 2 + 200 = 260.
					this.gui.Label(269f, 602f, 500f, 30f, string.Empty + ((this.TargetRuns - this.CurrentMatchRuns) * this.BatPowerMultiplier + PlayerPrefs.GetInt(this.DataPrefix + "BetValue") * 2), 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
					this.gui.Label(156f, 545f, 500f, 30f, string.Empty + (this.TargetRuns - this.CurrentMatchRuns), 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
					if (PlayerPrefs.GetInt(this.DataPrefix + "CoinsAdded") == 1)
					{
						this.CalculateBatPowerMultiplier();
						this.gui.Label(82f, 545f, 500f, 30f, string.Empty + this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
						this.gui.Label(280f, 546f, 500f, 30f, string.Empty + (this.TargetRuns - this.CurrentMatchRuns) * this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
					}
					else
					{
						this.gui.Label(82f, 545f, 500f, 30f, string.Empty + this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
						this.gui.Label(280f, 546f, 500f, 30f, string.Empty + (this.TargetRuns - this.CurrentMatchRuns) * this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
					}
				}
			}
			else
			{
				// The non-tournament win shows the same figures as the tournament branch, with
				// labels drawn in a different order.
				this.gui.Label(266f, 575f, 500f, 30f, string.Empty + PlayerPrefs.GetInt(this.DataPrefix + "BetValue") * 2, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
				if (this.isPlayerBatting)
				{
					if (PlayerPrefs.GetInt(this.DataPrefix + "CoinsAdded") == 1)
					{
						this.CalculateBatPowerMultiplier();
						this.gui.Label(82f, 545f, 500f, 30f, string.Empty + this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
						this.gui.Label(280f, 546f, 500f, 30f, string.Empty + this.CurrentMatchRuns * this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
					}
					else
					{
						this.gui.Label(82f, 545f, 500f, 30f, string.Empty + this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
						this.gui.Label(280f, 546f, 500f, 30f, string.Empty + this.CurrentMatchRuns * this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
					}
					this.gui.Label(156f, 545f, 500f, 30f, string.Empty + this.CurrentMatchRuns, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
					this.gui.Label(269f, 602f, 500f, 30f, string.Empty + (this.CurrentMatchRuns * this.BatPowerMultiplier + PlayerPrefs.GetInt(this.DataPrefix + "BetValue") * 2), 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
				}
				else
				{
					this.gui.Label(269f, 602f, 500f, 30f, string.Empty + ((this.TargetRuns - this.CurrentMatchRuns) * this.BatPowerMultiplier + PlayerPrefs.GetInt(this.DataPrefix + "BetValue") * 2), 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
					this.gui.Label(156f, 545f, 500f, 30f, string.Empty + (this.TargetRuns - this.CurrentMatchRuns), 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
					if (PlayerPrefs.GetInt(this.DataPrefix + "CoinsAdded") == 1)
					{
						this.CalculateBatPowerMultiplier();
						this.gui.Label(82f, 545f, 500f, 30f, string.Empty + this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
						this.gui.Label(280f, 546f, 500f, 30f, string.Empty + (this.TargetRuns - this.CurrentMatchRuns) * this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
					}
					else
					{
						this.gui.Label(82f, 545f, 500f, 30f, string.Empty + this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
						this.gui.Label(280f, 546f, 500f, 30f, string.Empty + (this.TargetRuns - this.CurrentMatchRuns) * this.BatPowerMultiplier, 19, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
					}
				}
			}
			if (this.gui.Button(752f, 536f, 100f, 100f, IMAGE_TYPE.BTN_FB_NORMAL, IMAGE_TYPE.BTN_FB_ACTIVE, false, null, string.Empty) && !this.isFBShare && !this.isallowFbshare)
			{
			}
			// OK button position for the win layout. The loss and tie branches set their own
			// positions.
			okButtonX = 574f;
			okButtonY = 520f;
			// The share label and button appear only when the PlayerPrefs login flag is exactly 1.
			if (PlayerPrefs.GetInt("isLoginAsFacebookUser") == 1)
			{
				this.gui.Label(870f, 514f, 200f, 200f, "SHARE", 18, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
				// A click sets only `isallowFbshare`. The confirmation popup at the end needs both
				// it and `isFBShare` true. While `isallowFbshare` stays true, further clicks are
				// ignored.
				if (this.gui.Button(856f, 547f, 75f, 71f, IMAGE_TYPE.BTN_FB_DECISION_NORMAL, IMAGE_TYPE.BTN_FB_DECISION_ACTIVE, false, null, string.Empty) && !this.isFBShare && !this.isallowFbshare)
				{
					this.isFBShare = false;
					this.isallowFbshare = true;
				}
			}
		}
		else if (!this.isPlayerTeamWin && !this.isMatchDraw)
		{
			// Loss layout: a full-screen lose image with the power-up strip, plus the coin, run,
			// power-up and level totals along the top.
			this.gui.DrawTexture(506f, 2f, 471f, 37f, IMAGE_TYPE.TEX_STRIP_MAINMENU_POWERUP, false);
			this.gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.TEX_LOSE, false);
			okButtonX = 418f;
			okButtonY = 540f;
			this.count += this.getCoinCounter(this.Total_Coins);
			this.gui.Label(700f, -2f, 250f, 50f, string.Empty + ((this.count >= this.Total_Coins) ? this.Total_Coins : this.count), 20, Color.white, TextAnchor.MiddleCenter, IMAGE_TYPE.MAX);
			this.gui.Label(562f, 9f, 250f, 50f, string.Empty + SharedInstance.Total_Runs, 20, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
			this.gui.Label(704f, 9f, 200f, 50f, string.Empty + SharedInstance.Total_PowerUp, 20, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
			this.gui.Label(935f, 9f, 250f, 50f, string.Empty + this.Total_level, 20, Color.white, TextAnchor.UpperLeft, IMAGE_TYPE.MAX);
		}
		// The tie check stands alone, but the win and loss branches both require no tie, so only
		// one layout is ever drawn.
		if (this.isMatchDraw)
		{
			this.gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.TEX_COMMON_BG, false);
			this.gui.DrawTexture(0f, 0f, 960f, 90f, IMAGE_TYPE.TEX_EFFECT_COMMON_BG, false);
			this.gui.DrawTexture(180f, 0f, 580f, 90f, IMAGE_TYPE.TEX_MATCH_TIE, false);
			okButtonX = 408f;
			okButtonY = 450f;
		}
		// Margin text for non-tournament matches. Wins draw at y 252 and losses at y 108. A wicket
		// margin is 10 minus wickets lost, so losing 3 wickets reads "BY 7 WICKETS". A run margin
		// is `TargetRuns` − `CurrentMatchRuns`.
		if (!this.isMatchDraw && !this.isPlayingTournament)
		{
			if (this.isPlayerTeamWin)
			{
				if (this.isPlayerBatting)
				{
					this.gui.Label(390f, 252f, 300f, 75f, " BY " + (10 - this.WicketCount) + " WICKETS", 28, Color.white, TextAnchor.MiddleLeft, IMAGE_TYPE.MAX);
				}
				else
				{
					this.gui.Label(407f, 252f, 300f, 75f, " BY " + (this.TargetRuns - this.CurrentMatchRuns) + " RUNS", 28, Color.white, TextAnchor.MiddleLeft, IMAGE_TYPE.MAX);
				}
			}
			else if (!this.isPlayerBatting)
			{
				this.gui.Label(390f, 108f, 300f, 75f, " BY " + (10 - this.WicketCount) + " WICKETS", 28, Color.white, TextAnchor.MiddleLeft, IMAGE_TYPE.MAX);
			}
			else
			{
				this.gui.Label(407f, 108f, 300f, 75f, " BY " + (this.TargetRuns - this.CurrentMatchRuns) + " RUNS", 28, Color.white, TextAnchor.MiddleLeft, IMAGE_TYPE.MAX);
			}
		}
		else if (this.isPlayingTournament && this.playerTournamentRoundIndex < 4 && !this.isMatchDraw)
		{
			if (this.isPlayerTeamWin)
			{
				if (this.isPlayerBatting)
				{
					this.gui.Label(412f, 252f, 300f, 75f, " BY " + (10 - this.WicketCount) + " WICKETS", 28, Color.white, TextAnchor.MiddleLeft, IMAGE_TYPE.MAX);
				}
				else
				{
					this.gui.Label(407f, 252f, 300f, 75f, " BY " + (this.TargetRuns - this.CurrentMatchRuns) + " RUNS", 28, Color.white, TextAnchor.MiddleLeft, IMAGE_TYPE.MAX);
				}
			}
			else if (!this.isPlayerBatting)
			{
				this.gui.Label(412f, 108f, 300f, 75f, " BY " + (10 - this.WicketCount) + " WICKETS", 20, Color.white, TextAnchor.MiddleLeft, IMAGE_TYPE.MAX);
			}
			else
			{
				this.gui.Label(407f, 108f, 300f, 75f, " BY " + (this.TargetRuns - this.CurrentMatchRuns) + " RUNS", 28, Color.white, TextAnchor.MiddleLeft, IMAGE_TYPE.MAX);
			}
		}
		// Builds the share message from `Teams_lowerCase`. Quick matches use `playerTeamIndex` and
		// `opponentTeamIndex`, and tournaments use the Tournament indexes, so each index must be
		// within that array. A tie leaves the previous message unchanged.
		if (!this.isMatchDraw && !this.isPlayingTournament)
		{
			if (this.isPlayerTeamWin)
			{
				if (this.isPlayerBatting)
				{
					this.faceBookPostMsg = "I am playing  and  I won by playing " + this.Teams_lowerCase[this.playerTeamIndex] + " team and defeated " + this.Teams_lowerCase[this.opponentTeamIndex] + " by " + (10 - this.WicketCount) + " wickets.";
				}
				else
				{
					this.faceBookPostMsg = "I am playing  and I won by playing " + this.Teams_lowerCase[this.playerTeamIndex] + " team and defeated " + this.Teams_lowerCase[this.opponentTeamIndex] + " by " + (this.TargetRuns - this.CurrentMatchRuns) + " runs.";
				}
			}
			else if (!this.isPlayerBatting)
			{
				this.faceBookPostMsg = "I am playing  and I lost by playing " + this.Teams_lowerCase[this.playerTeamIndex] + " team and  " + this.Teams_lowerCase[this.opponentTeamIndex] + " Won by " + (10 - this.WicketCount) + " wickets.";
			}
			else
			{
				this.faceBookPostMsg = "I am playing  and I lost by playing " + this.Teams_lowerCase[this.playerTeamIndex] + " team and  " + this.Teams_lowerCase[this.opponentTeamIndex] + " Won by " + (this.TargetRuns - this.CurrentMatchRuns) + " runs.";
			}
		}
		else if (this.isPlayingTournament && !this.isMatchDraw)
		{
			if (this.isPlayerTeamWin)
			{
				if (this.isPlayerBatting)
				{
					this.faceBookPostMsg = "I am playing  and I won by playing " + this.Teams_lowerCase[this.TournamentplayerTeamIndex] + " team and defeated " + this.Teams_lowerCase[this.TournamentOppenentTeamIndex] + " by " + (10 - this.WicketCount) + " wickets.";
				}
				else
				{
					this.faceBookPostMsg = "I am playing  and I won by playing " + this.Teams_lowerCase[this.TournamentplayerTeamIndex] + " team and defeated " + this.Teams_lowerCase[this.TournamentOppenentTeamIndex] + " by " + (this.TargetRuns - this.CurrentMatchRuns) + " runs.";
				}
			}
			else if (!this.isPlayerBatting)
			{
				this.faceBookPostMsg = "I am playing  and I lost by playing " + this.Teams_lowerCase[this.TournamentplayerTeamIndex] + " team and  " + this.Teams_lowerCase[this.TournamentOppenentTeamIndex] + " Won by " + (10 - this.WicketCount) + " wickets.";
			}
			else
			{
				this.faceBookPostMsg = "I am playing  and I lost by playing " + this.Teams_lowerCase[this.TournamentplayerTeamIndex] + " team and  " + this.Teams_lowerCase[this.TournamentOppenentTeamIndex] + " Won by " + (this.TargetRuns - this.CurrentMatchRuns) + " runs.";
			}
		}
		// `gui.Button` is only evaluated when no level is loading. The popup flags are tested
		// after the button is drawn, so the OK button stays visible but ignores clicks while the
		// insufficient-coins or tournament-loss popup is up.
		if (!Application.isLoadingLevel && this.gui.Button(okButtonX, okButtonY, 162f, 79f, IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE, false, null, string.Empty) && !this.TournamentLoseFlag && !this.store_popup_insufficient_coins)
		{
			// Clearing CoinsAdded and the save-data popup flag marks this result as handled before
			// the next match or menu.
			PlayerPrefs.SetInt(this.DataPrefix + "CoinsAdded", 0);
			PlayerPrefs.SetInt(this.DataPrefix + "isShowGameSaveDataPopup", 0);
			// `IngameFlag` is held true only across the `ResetNormalMatchPrefs` call and set back
			// to false right after.
			this.IngameFlag = true;
			this.ResetNormalMatchPrefs();
			this.IngameFlag = false;
			if (GameObject.Find("DuckObject") != null)
			{
				GameObject.Find("DuckObject").transform.GetChild(0).gameObject.SetActive(false);
			}
			this.skipButton();
		}
		// `skipButton` raises this flag when the next tournament round needs more coins than the
		// player has. The other store popup flags are cleared on every call so that only this
		// popup shows. The line needs a DuckObject in the scene, because `Find` is not
		// null-checked here.
		if (this.store_popup_insufficient_coins)
		{
			GameObject.Find("DuckObject").transform.GetChild(0).gameObject.SetActive(false);
			this.store_popup = false;
			this.store_popup_success = false;
			this.store_popup_Not_Succesfull = false;
			this.PopUp_Insufficient_Coins();
		}
		// `skipButton` sets `TournamentLoseFlag` when the player is knocked out, and the loss
		// popup is drawn over the result screen until that flag changes.
		if (this.TournamentLoseFlag)
		{
			GameObject.Find("DuckObject").transform.GetChild(0).gameObject.SetActive(false);
			this.Tournament_Lose_PopUp();
		}
		if (this.isFBShare && this.isallowFbshare)
		{
			this.FaceBook_Confirmation_PopUp();
		}
	}

	/// <summary>
	/// Share confirmation overlay. Its OK button clears both share flags, which is what stops
	/// `Aftergamedecision` from drawing it.
	/// </summary>
	private void FaceBook_Confirmation_PopUp()
	{
		this.gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.TEX_PAUSE_MENU_BG, false);
		this.gui.Label(285f, 230f, 385f, 100f, "You Have Successfully Posted Your Score On FaceBook", 24, Color.white, TextAnchor.MiddleCenter, IMAGE_TYPE.MAX);
		if (this.gui.Button(407f, 420f, 162f, 79f, IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE, false, null, string.Empty))
		{
			this.isFBShare = false;
			this.isallowFbshare = false;
		}
	}

	/// <summary>
	/// Decides where the OK button leads. In a tournament, it records a win, advances the round
	/// index kept in PlayerPrefs, and moves to the group table or the next knockout match. It can
	/// also raise the insufficient-coins or loss popup, or finish the tournament. Other modes
	/// return to the main menu. If none of the three mode flags is set, nothing happens beyond
	/// clearing the screen flags.
	/// </summary>
	private void skipButton()
	{
		this.isCoinsAdded = false;
		this.CallWinOnce = false;
		this.showWinScreen = false;
		if (this.isBattingBowling)
		{
			if (this.isPlayingTournament)
			{
				if (this.isPlayerTeamWin)
				{
					// The win is counted before the round checks, so a win in round 2 already
					// counts toward the two-win requirement tested below.
					this.updateTournamentWinCount();
				}
				// Rounds 0 and 1 update the group table, and then the round index advances. The
				// round moves forward even when the coin check fails and only the popup is raised.
				if (this.playerTournamentRoundIndex < 2)
				{
					this.setGroupTablePoints();
					this.updateTournamentRoundIndex();
					this.setTournamentParameters();
					// Continuing to the next round needs at least 1000 coins. At 999, the
					// insufficient-coins popup is raised instead of changing state.
					if (this.Total_Coins >= 1000)
					{
						GameObject.Find("DuckObject").transform.GetChild(0).gameObject.SetActive(false);
						GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);
					}
					else
					{
						this.store_popup_insufficient_coins = true;
					}
				}
				else if (this.playerTournamentWinCount >= 2 && this.playerTournamentRoundIndex == 2)
				{
					this.updateTournamentRoundIndex();
					this.setTournamentParameters();
					if (this.Total_Coins >= 1000)
					{
						GameObject.Find("DuckObject").transform.GetChild(0).gameObject.SetActive(false);
						GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);
					}
					else
					{
						this.store_popup_insufficient_coins = true;
					}
				}
				else if (this.isPlayerTeamWin && this.playerTournamentRoundIndex == 3)
				{
					this.updateTournamentRoundIndex();
					this.setTournamentParameters();
					if (this.Total_Coins >= 1000)
					{
						GameObject.Find("DuckObject").transform.GetChild(0).gameObject.SetActive(false);
						GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);
					}
					else
					{
						this.store_popup_insufficient_coins = true;
					}
				}
				else if (this.playerTournamentRoundIndex >= 4)
				{
					this.TournamentLoseFlag = false;
					this.resetTournament();
					GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
					this.resetInGameVariables();
					Application.LoadLevel("MainMenu");
				}
				else
				{
					this.TournamentLoseFlag = true;
				}
			}
			else
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
				this.resetInGameVariables();
				Application.LoadLevel("MainMenu");
			}
		}
		else if (this.isBattingOnly || this.isBowlingOnly)
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			this.resetInGameVariables();
			Application.LoadLevel("MainMenu");
		}
	}

	/// <summary>
	/// Sends one Match_Result analytics event while `m_MatchResultEvent` is set. The flag is
	/// cleared at the end whether or not an event was sent, so later calls send nothing until it is
	/// set again.
	/// </summary>
	private void RegisterMatchResultEvent(bool tournament, bool win)
	{
		if (this.m_MatchResultEvent)
		{
			string playMode = string.Empty;
			if (this.isBattingOnly)
			{
				playMode = "Batting_only";
			}
			else if (this.isBowlingOnly)
			{
				playMode = "Bowling_Only";
			}
			else if (this.isBattingBowling)
			{
				playMode = "Bat_n_Bowl";
			}
			// Reward table with three run-rate bands for each difficulty. The index is
			// DifficultyIndex × 3 + band, so difficulty values 0 to 2 fit the nine entries.
			int[] coins = new int[]
			{
				150,
				175,
				200,
				250,
				300,
				350,
				400,
				450,
				500
			};
			int winCoins = 0;
			// Band 0 covers run rates up to 5, band 1 covers above 5 up to 10, and band 2 covers
			// above 10. For example, difficulty 1 with a run rate of 7.5 picks index 4, which is
			// 300 coins. A NaN run rate matches no band and leaves `winCoins` at 0.
			if (InGamecontroller.SharedInstance.RunRate <= 5f)
			{
				winCoins = coins[PlayerPrefs.GetInt("DifficultyIndex") * 3];
			}
			else if (InGamecontroller.SharedInstance.RunRate > 5f && InGamecontroller.SharedInstance.RunRate <= 10f)
			{
				winCoins = coins[PlayerPrefs.GetInt("DifficultyIndex") * 3 + 1];
			}
			else if (InGamecontroller.SharedInstance.RunRate > 10f)
			{
				winCoins = coins[PlayerPrefs.GetInt("DifficultyIndex") * 3 + 2];
			}
			string result = win ? "Win" : "Lose";
			string eventType;
			// Tournament events always report "Bat_n_Bowl" and leave the match-count field empty.
			// Quick matches report `playMode` and the stored TotalQuickMatch count.
			if (tournament)
			{
				eventType = "tournament";
				if (win)
				{
					// Only win events carry the source, count and coin fields. Loss events send
					// empty strings in those places.
					RGAnalyticsManager.SendEvent("Match_Result", eventType, "Bat_n_Bowl", string.Empty, this.TEAMS[this.TournamentplayerTeamIndex].ToString(), this.TEAMS[this.TournamentOppenentTeamIndex].ToString(), this.Ground_indian[this.GroundIndex].ToString(), this.overs[this.OverIndex].ToString(), this.Difficulty[this.DifficultyIndex], result, "source", "1", winCoins.ToString(), this.TotalCoinsEarned.ToString());
				}
				else
				{
					RGAnalyticsManager.SendEvent("Match_Result", eventType, "Bat_n_Bowl", string.Empty, this.TEAMS[this.TournamentplayerTeamIndex].ToString(), this.TEAMS[this.TournamentOppenentTeamIndex].ToString(), this.Ground_indian[this.GroundIndex].ToString(), this.overs[this.OverIndex].ToString(), this.Difficulty[this.DifficultyIndex], result, string.Empty, string.Empty, string.Empty, string.Empty);
				}
			}
			else
			{
				eventType = "Quick_Match";
				if (win)
				{
					RGAnalyticsManager.SendEvent("Match_Result", eventType, playMode, PlayerPrefs.GetInt("TotalQuickMatch").ToString(), this.TEAMS[this.playerTeamIndex].ToString(), this.TEAMS[this.opponentTeamIndex].ToString(), this.Ground_indian[this.GroundIndex].ToString(), this.overs[this.OverIndex].ToString(), this.Difficulty[this.DifficultyIndex], result, "source", "1", winCoins.ToString(), this.TotalCoinsEarned.ToString());
				}
				else
				{
					RGAnalyticsManager.SendEvent("Match_Result", eventType, playMode, PlayerPrefs.GetInt("TotalQuickMatch").ToString(), this.TEAMS[this.playerTeamIndex].ToString(), this.TEAMS[this.opponentTeamIndex].ToString(), this.Ground_indian[this.GroundIndex].ToString(), this.overs[this.OverIndex].ToString(), this.Difficulty[this.DifficultyIndex], result, string.Empty, string.Empty, string.Empty, string.Empty);
				}
			}
		}
		// The flag is cleared even if it was already false, so one set of the flag yields at most
		// one event.
		this.m_MatchResultEvent = false;
	}

	/// <summary>
	/// Reads the round index from PlayerPrefs rather than the field, adds one, and saves it back,
	/// so the field always mirrors the stored value. A missing key reads as 0 and becomes 1.
	/// </summary>
	private void updateTournamentRoundIndex()
	{
		this.playerTournamentRoundIndex = PlayerPrefs.GetInt("playerTournamentRoundIndex");
		this.playerTournamentRoundIndex++;
		PlayerPrefs.SetInt("playerTournamentRoundIndex", this.playerTournamentRoundIndex);
	}

	/// <summary>
	/// Same read, increment and store as the round index, applied to the tournament win count.
	/// Starting from a missing key gives a count of 1.
	/// </summary>
	private void updateTournamentWinCount()
	{
		this.playerTournamentWinCount = PlayerPrefs.GetInt("playerTournamentWinCount");
		this.playerTournamentWinCount++;
		PlayerPrefs.SetInt("playerTournamentWinCount", this.playerTournamentWinCount);
	}
}
