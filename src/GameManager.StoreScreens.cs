/*
 * Draws the game's two store screens and the popups they open. Each method draws a screen and
 * reads its clicks in one pass, in a draw-and-poll style. Three shared bool fields hold which tab
 * is showing, and four more hold which store popup is open. Buy buttons react only while no popup
 * flag is set, and the popup section after the tabs clears the other flags so only one popup is
 * drawn at a time. Product ownership and the coin balance are read from PlayerPrefs on every call.
 * store_And_Add leads into the match and adds a rewarded-video powerup offer, while store leads
 * back to a menu and offers free coins.
 */
using UnityEngine;

using UnityEngine.UI;

using RGPlugins;

public partial class GameManager : MonoBehaviour

{
	/// <summary>
	/// Store screen on the way into a match. It draws the coin balance, the three tabs and the
	/// active tab's content, then any open popup, and last the next arrow that starts play. A click
	/// changes fields only, so the result shows on the next call.
	/// </summary>
	void store_And_Add()
	{
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG_TOSS);
		gui.DrawTexture(34, 20, 140, 47, IMAGE_TYPE.TEX_MENU_COINS_BG);
		// PlayerPrefs.GetInt returns 0 for a missing key, so a player with no saved coins sees 0.
		gui.Label(86, 25, 105, 28, "" + PlayerPrefs.GetInt("TotalCoinsEarned"), 20, Color.white, TextAnchor.MiddleLeft);

		gui.DrawTexture(408, 38, 169, 60, IMAGE_TYPE.TEX_STORE_TEXT);

		gui.DrawTexture(150, 130, 663, 76, IMAGE_TYPE.NEW_TEX_GROUP_STANDING_SELECTED_TEAM);


		// The free-powerup offer needs all three: a connection, a non-empty powerUpPresent array,
		// and at least one of the six powerup keys still at 0 (which is also what a never-saved
		// key reads).
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			if (GachaPowerUps.Instance.powerUpPresent.Length != 0)
			{
				if (PlayerPrefs.GetInt("SPRING BAT") == 0 || PlayerPrefs.GetInt("VAMPIRE BATSMAN") == 0 || PlayerPrefs.GetInt("MAD UMPIRE") == 0 || PlayerPrefs.GetInt("SUPERFAST BALL") == 0 || PlayerPrefs.GetInt("FIRE BALL") == 0 || PlayerPrefs.GetInt("BOWLER REVIEW") == 0)
				{

					// gui.Button is evaluated first, so the button is always drawn. addCounter
					// then gates the ad: once it is 1, further presses here show nothing.
					if (gui.Button(Free_Pos.x, Free_Pos.y, 256, 64, IMAGE_TYPE.SHOW_VIDEO_NORMAL, IMAGE_TYPE.SHOW_VIDEO_ACTIVE, false, null, "") && addCounter == 0)
					{
						PlayerPrefs.SetInt("FromStoreAd", 1);

						RGAdSupportManager.ShowVideoRewardAd("Free_Powerup", null);

						addCounter = 1;
					}
					gui.Label(Label_Pos.x, Label_Pos.y, 650, 30, "Watch an ad & get free powerup ", 23, Color.white, TextAnchor.MiddleLeft);


				}
			}
		}


		// Every tab click sets all three tab flags, so after any click exactly one is true. When
		// neither batting nor bowling is true, the Buy Coins branch is drawn.
		if (Store_Batting_Tab)
		{
			gui.DrawTexture(156, 132, 202, 70, IMAGE_TYPE.BTN_TOSS_NEW_BATTING_ACTIVE);
			gui.DrawTexture(370, 132, 202, 70, IMAGE_TYPE.NEW_BTN_BOWLING_TAB_NORMAL);
			gui.DrawTexture(584, 132, 202, 70, IMAGE_TYPE.TEX_STORE_NORMAL);

			// Batting rows use product indices 0 to 2. Strips step 76 px down from y 204, so row 2
			// sits at 204+152=356, while icons step 80 px, putting row 2's icon at 208+160=368.
			for (int i = 0; i < 3; i++)
			{
				gui.DrawTexture(147, 204 + 76 * i, 667, 76, IMAGE_TYPE.TEX_STORE_DESCRIPTION_STRIP);
				gui.DrawTexture(158, 208 + 80 * i, 80, 55, IMAGE_TYPE.TEX_STORE_ICON_1 + i);


				gui.Label(275, 205 + 76 * i, 650, 30, "" + StoreProductDetails[i], 19, Color.white, TextAnchor.MiddleLeft);
				gui.Label(275, 228 + 76 * i, 350, 42, "" + StoreProducts[i], 32, Color.white, TextAnchor.MiddleLeft);

				// These invisible hit areas sit over the Bowling and Buy Coins tabs. They are
				// polled inside the row loop, so they are checked once per row.
				if (gui.Button(374, 136, 212, 61, "", GUIStyle.none))
				{

					Store_Batting_Tab = false;
					Store_Bowling_Tab = true;
					Store_Buy_Coins_Tab = false;

				}


				if (gui.Button(588, 136, 212, 61, "", GUIStyle.none))
				{

					Store_Batting_Tab = false;
					Store_Bowling_Tab = false;
					Store_Buy_Coins_Tab = true;
				}

				// A product key equal to 1 means owned, and the price and buy button give way to a
				// lock texture. Any other value shows the price, but the purchase only opens when
				// the key is exactly 0.
				if (PlayerPrefs.GetInt(StoreProducts[i]) != 1)
				{
					// Buy buttons are not drawn while any of the four popup flags is set, so a
					// click cannot start a second purchase under an open popup.
					if (!store_popup && !store_popup_success && !store_popup_Not_Succesfull && !store_popup_insufficient_coins)
					{
						if (gui.Button(663, 205 + i * 77, 143, 73, IMAGE_TYPE.NEW_BTN_BUY_NORMAL, IMAGE_TYPE.NEW_BTN_BUY_ACTIVE, false, null, "") && PlayerPrefs.GetInt("" + StoreProducts[i]) == 0)
						{
							// Opening a product purchase stores the row's index as a STORE value
							// and sets InApp_CoinsPack_Index to -1, so no coin pack stays selected
							// while the confirmation runs.
							currentSelectedStore = (STORE)i;
							RGAnalyticsManager.SendEvent("Store_Menu", "Batting", ((STORE)i).ToString(), "", "", "", "", "", "", "", "", "", "", "");
							store_popup = true;
							InApp_CoinsPack_Index = -1;
						}
					}



					gui.Label(648, 200 + i * 77, 200, 75, "" + StoreCoinsBuyValue[i], 25, Color.white, TextAnchor.MiddleCenter);
				}


				if (PlayerPrefs.GetInt(StoreProducts[i]) == 1)
				{
					gui.DrawTexture(675, 208 + i * 76, 138, 68, IMAGE_TYPE.TEX_STORE_LOCK);
				}
			}

		}

		else if (Store_Bowling_Tab)
		{
			// On the bowling tab, the tab hit areas are checked once, before the tab graphics are
			// drawn.
			if (gui.Button(156, 136, 212, 61, "", GUIStyle.none))
			{

				Store_Batting_Tab = true;
				Store_Bowling_Tab = false;
				Store_Buy_Coins_Tab = false;
			}


			if (gui.Button(588, 136, 212, 61, "", GUIStyle.none))
			{

				Store_Batting_Tab = false;
				Store_Bowling_Tab = false;
				Store_Buy_Coins_Tab = true;
			}

			gui.DrawTexture(156, 132, 202, 70, IMAGE_TYPE.BTN_TOSS_NEW_BATTING_NORMAL);
			gui.DrawTexture(370, 132, 202, 70, IMAGE_TYPE.NEW_BTN_BOWLING_TAB_ACTIVE);
			gui.DrawTexture(584, 132, 202, 70, IMAGE_TYPE.TEX_STORE_NORMAL);

			// i walks product indices 4 to 6 while j counts rows 0 to 2 for placement, so index 3
			// appears on neither tab. Example: i=5, j=1 draws its strip at y 280 and reads
			// StoreProducts[5] and StoreCoinsBuyValue[5].
			for (int i = 4, j = 0; i < 7; i++, j++)
			{
				gui.DrawTexture(147, 204 + 76 * j, 667, 76, IMAGE_TYPE.TEX_STORE_DESCRIPTION_STRIP);
				gui.DrawTexture(158, 208 + 80 * j, 80, 55, IMAGE_TYPE.TEX_STORE_ICON_5 + j);


				gui.Label(275, 205 + 76 * j, 650, 30, "" + StoreProductDetails[i], 19, Color.white, TextAnchor.MiddleLeft);
				gui.Label(275, 228 + 76 * j, 350, 42, "" + StoreProducts[i], 32, Color.white, TextAnchor.MiddleLeft);

				if (PlayerPrefs.GetInt(StoreProducts[i]) != 1)
				{
					if (!store_popup && !store_popup_success && !store_popup_Not_Succesfull && !store_popup_insufficient_coins)
					{
						if (gui.Button(664, 206 + j * 76, 143, 73, IMAGE_TYPE.NEW_BTN_BUY_NORMAL, IMAGE_TYPE.NEW_BTN_BUY_ACTIVE, false, null, "") && PlayerPrefs.GetInt("" + StoreProducts[i]) == 0)
						{

							// The analytics event and currentSelectedStore use i, the product
							// index, not the row j.
							RGAnalyticsManager.SendEvent("Store_Menu", "Bowling", ((STORE)i).ToString(), "", "", "", "", "", "", "", "", "", "", "");

							currentSelectedStore = (STORE)i;
							store_popup = true;
							InApp_CoinsPack_Index = -1;
						}
					}
					gui.Label(648, 200 + j * 77, 200, 75, "" + StoreCoinsBuyValue[i], 25, Color.white, TextAnchor.MiddleCenter);
				}
				if (PlayerPrefs.GetInt(StoreProducts[i]) == 1)
				{
					gui.DrawTexture(675, 208 + j * 76, 138, 68, IMAGE_TYPE.TEX_STORE_LOCK);
				}


			}

		}
		else
		{
			// On the Buy Coins tab the two tab hit areas are chained with else-if, so at most one
			// tab switch happens per call.
			if (gui.Button(180, 140, 205, 65, "", GUIStyle.none))
			{

				Store_Batting_Tab = true;
				Store_Bowling_Tab = false;
				Store_Buy_Coins_Tab = false;
			}
			else if (gui.Button(370, 142, 205, 65, "", GUIStyle.none))
			{

				Store_Batting_Tab = false;
				Store_Bowling_Tab = true;
				Store_Buy_Coins_Tab = false;
			}

			gui.DrawTexture(156, 132, 202, 70, IMAGE_TYPE.NEW_BTN_BATTING_TAB_NORMAL);
			gui.DrawTexture(370, 132, 202, 70, IMAGE_TYPE.NEW_BTN_BOWLING_TAB_NORMAL);
			gui.DrawTexture(584, 132, 200, 70, IMAGE_TYPE.TEX_STORE_ACTIVE);

			// Four buy-coins buttons follow, at y 204, 278, 350 and 421, and they map in that
			// order to pack indices 0 to 3.
			gui.DrawTexture(150, 190, 663, 305, IMAGE_TYPE.NEW_TEX_STORE_COINS_BG);


			if (!store_popup && !store_popup_success && !store_popup_Not_Succesfull && !store_popup_insufficient_coins && gui.Button(668, 204, 132, 64, IMAGE_TYPE.NEW_BTN_BUY_COINS_NORMAL, IMAGE_TYPE.NEW_BTN_BUY_COINS_ACTIVE, false, null, ""))
			{
				// Offline, the press raises isNetworkCheck and draws the network popup at once,
				// and the isNetworkCheck check further down keeps drawing it on later calls until
				// it is dismissed. Online, the pack index is stored and the confirmation popup
				// opens.
				if (Application.internetReachability == NetworkReachability.NotReachable)
				{

					isNetworkCheck = true;
					NetworkPopUp();
				}
				else
				{
					InApp_CoinsPack_Index = 0;
					store_popup = true;
				}

			}



			if (!store_popup && !store_popup_success && !store_popup_Not_Succesfull && !store_popup_insufficient_coins && gui.Button(668, 278, 132, 64, IMAGE_TYPE.NEW_BTN_BUY_COINS_NORMAL, IMAGE_TYPE.NEW_BTN_BUY_COINS_ACTIVE, false, null, ""))
			{
				if (Application.internetReachability == NetworkReachability.NotReachable)
				{

					isNetworkCheck = true;
					NetworkPopUp();
				}
				else
				{
					InApp_CoinsPack_Index = 1;
					store_popup = true;
				}

			}



			if (!store_popup && !store_popup_success && !store_popup_Not_Succesfull && !store_popup_insufficient_coins && gui.Button(668, 350, 132, 64, IMAGE_TYPE.NEW_BTN_BUY_COINS_NORMAL, IMAGE_TYPE.NEW_BTN_BUY_COINS_ACTIVE, false, null, ""))
			{
				if (Application.internetReachability == NetworkReachability.NotReachable)
				{

					isNetworkCheck = true;
					NetworkPopUp();
				}
				else
				{
					InApp_CoinsPack_Index = 2;
					store_popup = true;
				}

			}



			if (!store_popup && !store_popup_success && !store_popup_Not_Succesfull && !store_popup_insufficient_coins && gui.Button(668, 421, 132, 64, IMAGE_TYPE.NEW_BTN_BUY_COINS_NORMAL, IMAGE_TYPE.NEW_BTN_BUY_COINS_ACTIVE, false, null, ""))
			{
				if (Application.internetReachability == NetworkReachability.NotReachable)
				{

					isNetworkCheck = true;
					NetworkPopUp();
				}
				else
				{
					InApp_CoinsPack_Index = 3;
					store_popup = true;
				}
			}
		}



		// Popups are checked in a fixed order: confirmation, success, insufficient coins, not
		// successful. Each one that is set clears the other three. If a later flag becomes true
		// while the confirmation is drawn, that later check clears store_popup and draws its own
		// popup in the same call.
		if (store_popup)
		{
			store_popup_success = false;
			store_popup_Not_Succesfull = false;
			store_popup_insufficient_coins = false;
			PopUp_Confirmation();
		}

		if (store_popup_success)
		{
			store_popup = false;
			store_popup_Not_Succesfull = false;
			store_popup_insufficient_coins = false;
			PopUP_Success();
		}

		if (store_popup_insufficient_coins)
		{
			store_popup = false;
			store_popup_success = false;
			store_popup_Not_Succesfull = false;
			PopUp_Insufficient_Coins();

		}

		if (store_popup_Not_Succesfull)
		{
			store_popup = false;
			store_popup_success = false;
			store_popup_insufficient_coins = false;
			PopUP_Not_SuccessFull();
		}




		// The network popup is drawn after the store popups, so it lands on top of them.
		if (isNetworkCheck)
		{
			NetworkPopUp();
		}

		// The next arrow and the back key only work while no store popup is open. Either one sets
		// the in-game state to BATSMAN_ENTERING_GROUND and switches the game state to INGAME.
		if (!store_popup && !store_popup_success && !store_popup_Not_Succesfull && !store_popup_insufficient_coins)
		{

			if (gui.Button(Next_Pos.x, Next_Pos.y, 96, 68, IMAGE_TYPE.NEW_BTN_NEXT_ARROW_NORMAL, IMAGE_TYPE.NEW_BTN_NEXT_ARROW_ACTIVE, false, null, "") || gui.isBackKeyPressed)
			{
				InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BATSMAN_ENTERING_GROUND);
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
			}
		}
	}



	/// <summary>
	/// Store screen opened from a menu. Its tabs, purchase flow and popups match store_And_Add, but
	/// it offers a free-coins video in place of the powerup offer, and its back arrow returns to a
	/// menu instead of starting play.
	/// </summary>
	void store()
	{
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG_TOSS);
		gui.DrawTexture(34, 20, 140, 47, IMAGE_TYPE.TEX_MENU_COINS_BG);
		gui.Label(86, 25, 105, 28, "" + PlayerPrefs.GetInt("TotalCoinsEarned"), 20, Color.white, TextAnchor.MiddleLeft);

		gui.DrawTexture(408, 38, 169, 60, IMAGE_TYPE.TEX_STORE_TEXT);

		gui.DrawTexture(150, 130, 663, 76, IMAGE_TYPE.NEW_TEX_GROUP_STANDING_SELECTED_TEAM);

		// The free-coins button needs addCounter at 0. Online, it sets FromGacha to 0, requests
		// the Free_Coins rewarded video and sets addCounter to 1; offline, it shows a toast
		// instead.
		if (gui.Button(740, 20, 201, 68, IMAGE_TYPE.BTN_FREECOINS_NORMAL, IMAGE_TYPE.BTN_FREECOINS_ACTIVE, false, null, "") && addCounter == 0)
		{
			if (Application.internetReachability != NetworkReachability.NotReachable)
			{
				PlayerPrefs.SetInt("FromGacha", 0);
				RGAdSupportManager.ShowVideoRewardAd("Free_Coins", null);

				addCounter = 1;
			}

			else
			{
				UnityAndroidExtras.instance.makeToast("No Internet Connection", 2);
			}

		}

		// The tab content uses the same layout as store_And_Add: rows 0 to 2 for batting, rows 4
		// to 6 for bowling, and four coin packs otherwise.
		if (Store_Batting_Tab)
		{
			gui.DrawTexture(156, 132, 202, 70, IMAGE_TYPE.BTN_TOSS_NEW_BATTING_ACTIVE);
			gui.DrawTexture(370, 132, 202, 70, IMAGE_TYPE.NEW_BTN_BOWLING_TAB_NORMAL);
			gui.DrawTexture(584, 132, 202, 70, IMAGE_TYPE.TEX_STORE_NORMAL);

			for (int i = 0; i < 3; i++)
			{
				gui.DrawTexture(147, 204 + 76 * i, 667, 76, IMAGE_TYPE.TEX_STORE_DESCRIPTION_STRIP);
				gui.DrawTexture(158, 208 + 80 * i, 80, 55, IMAGE_TYPE.TEX_STORE_ICON_1 + i);


				gui.Label(275, 205 + 76 * i, 650, 30, "" + StoreProductDetails[i], 19, Color.white, TextAnchor.MiddleLeft);
				gui.Label(275, 228 + 76 * i, 350, 42, "" + StoreProducts[i], 32, Color.white, TextAnchor.MiddleLeft);

				if (gui.Button(374, 136, 212, 61, "", GUIStyle.none))
				{

					Store_Batting_Tab = false;
					Store_Bowling_Tab = true;
					Store_Buy_Coins_Tab = false;

				}


				if (gui.Button(588, 136, 212, 61, "", GUIStyle.none))
				{

					Store_Batting_Tab = false;
					Store_Bowling_Tab = false;
					Store_Buy_Coins_Tab = true;
				}



				if (PlayerPrefs.GetInt(StoreProducts[i]) != 1)
				{
					if (!store_popup && !store_popup_success && !store_popup_Not_Succesfull && !store_popup_insufficient_coins)
					{
						if (gui.Button(663, 205 + i * 77, 143, 73, IMAGE_TYPE.NEW_BTN_BUY_NORMAL, IMAGE_TYPE.NEW_BTN_BUY_ACTIVE, false, null, "") && PlayerPrefs.GetInt("" + StoreProducts[i]) == 0)
						{
							currentSelectedStore = (STORE)i;
							RGAnalyticsManager.SendEvent("Store_Menu", "Batting", ((STORE)i).ToString(), "", "", "", "", "", "", "", "", "", "", "");
							store_popup = true;
							InApp_CoinsPack_Index = -1;
						}
					}


					gui.Label(648, 200 + i * 77, 200, 75, "" + StoreCoinsBuyValue[i], 25, Color.white, TextAnchor.MiddleCenter);
				}

				if (PlayerPrefs.GetInt(StoreProducts[i]) == 1)
				{
					gui.DrawTexture(675, 208 + i * 76, 138, 68, IMAGE_TYPE.TEX_STORE_LOCK);
				}
			}

		}

		else if (Store_Bowling_Tab)
		{
			if (gui.Button(156, 136, 212, 61, "", GUIStyle.none))
			{

				Store_Batting_Tab = true;
				Store_Bowling_Tab = false;
				Store_Buy_Coins_Tab = false;
			}


			if (gui.Button(588, 136, 212, 61, "", GUIStyle.none))
			{

				Store_Batting_Tab = false;
				Store_Bowling_Tab = false;
				Store_Buy_Coins_Tab = true;
			}

			gui.DrawTexture(156, 132, 202, 70, IMAGE_TYPE.BTN_TOSS_NEW_BATTING_NORMAL);
			gui.DrawTexture(370, 132, 202, 70, IMAGE_TYPE.NEW_BTN_BOWLING_TAB_ACTIVE);
			gui.DrawTexture(584, 132, 202, 70, IMAGE_TYPE.TEX_STORE_NORMAL);

			for (int i = 4, j = 0; i < 7; i++, j++)
			{
				gui.DrawTexture(147, 204 + 76 * j, 667, 76, IMAGE_TYPE.TEX_STORE_DESCRIPTION_STRIP);
				gui.DrawTexture(158, 208 + 80 * j, 80, 55, IMAGE_TYPE.TEX_STORE_ICON_5 + j);


				gui.Label(275, 205 + 76 * j, 650, 30, "" + StoreProductDetails[i], 19, Color.white, TextAnchor.MiddleLeft);
				gui.Label(275, 228 + 76 * j, 350, 42, "" + StoreProducts[i], 32, Color.white, TextAnchor.MiddleLeft);

				if (PlayerPrefs.GetInt(StoreProducts[i]) != 1)
				{
					if (!store_popup && !store_popup_success && !store_popup_Not_Succesfull && !store_popup_insufficient_coins)
					{
						if (gui.Button(664, 206 + j * 76, 143, 73, IMAGE_TYPE.NEW_BTN_BUY_NORMAL, IMAGE_TYPE.NEW_BTN_BUY_ACTIVE, false, null, "") && PlayerPrefs.GetInt("" + StoreProducts[i]) == 0)
						{
							RGAnalyticsManager.SendEvent("Store_Menu", "Bowling", ((STORE)i).ToString(), "", "", "", "", "", "", "", "", "", "", "");

							currentSelectedStore = (STORE)i;
							store_popup = true;
							InApp_CoinsPack_Index = -1;
						}
					}
					gui.Label(648, 200 + j * 77, 200, 75, "" + StoreCoinsBuyValue[i], 25, Color.white, TextAnchor.MiddleCenter);
				}
				if (PlayerPrefs.GetInt(StoreProducts[i]) == 1)
				{
					gui.DrawTexture(675, 208 + j * 76, 138, 68, IMAGE_TYPE.TEX_STORE_LOCK);
				}


			}

		}
		else
		{
			if (gui.Button(180, 140, 205, 65, "", GUIStyle.none))
			{

				Store_Batting_Tab = true;
				Store_Bowling_Tab = false;
				Store_Buy_Coins_Tab = false;
			}
			else if (gui.Button(370, 142, 205, 65, "", GUIStyle.none))
			{

				Store_Batting_Tab = false;
				Store_Bowling_Tab = true;
				Store_Buy_Coins_Tab = false;
			}

			gui.DrawTexture(156, 132, 202, 70, IMAGE_TYPE.NEW_BTN_BATTING_TAB_NORMAL);
			gui.DrawTexture(370, 132, 202, 70, IMAGE_TYPE.NEW_BTN_BOWLING_TAB_NORMAL);
			gui.DrawTexture(584, 132, 200, 70, IMAGE_TYPE.TEX_STORE_ACTIVE);

			gui.DrawTexture(150, 190, 663, 305, IMAGE_TYPE.NEW_TEX_STORE_COINS_BG);


			if (!store_popup && !store_popup_success && !store_popup_Not_Succesfull && !store_popup_insufficient_coins && gui.Button(668, 204, 132, 64, IMAGE_TYPE.NEW_BTN_BUY_COINS_NORMAL, IMAGE_TYPE.NEW_BTN_BUY_COINS_ACTIVE, false, null, ""))
			{
				if (Application.internetReachability == NetworkReachability.NotReachable)
				{

					isNetworkCheck = true;
					NetworkPopUp();
				}
				else
				{
					InApp_CoinsPack_Index = 0;
					store_popup = true;
				}

			}



			if (!store_popup && !store_popup_success && !store_popup_Not_Succesfull && !store_popup_insufficient_coins && gui.Button(668, 278, 132, 64, IMAGE_TYPE.NEW_BTN_BUY_COINS_NORMAL, IMAGE_TYPE.NEW_BTN_BUY_COINS_ACTIVE, false, null, ""))
			{
				if (Application.internetReachability == NetworkReachability.NotReachable)
				{

					isNetworkCheck = true;
					NetworkPopUp();
				}
				else
				{
					InApp_CoinsPack_Index = 1;
					store_popup = true;
				}
			}



			if (!store_popup && !store_popup_success && !store_popup_Not_Succesfull && !store_popup_insufficient_coins && gui.Button(668, 350, 132, 64, IMAGE_TYPE.NEW_BTN_BUY_COINS_NORMAL, IMAGE_TYPE.NEW_BTN_BUY_COINS_ACTIVE, false, null, ""))
			{
				if (Application.internetReachability == NetworkReachability.NotReachable)
				{

					isNetworkCheck = true;
					NetworkPopUp();
				}
				else
				{
					InApp_CoinsPack_Index = 2;
					store_popup = true;
				}

			}



			if (!store_popup && !store_popup_success && !store_popup_Not_Succesfull && !store_popup_insufficient_coins && gui.Button(668, 421, 132, 64, IMAGE_TYPE.NEW_BTN_BUY_COINS_NORMAL, IMAGE_TYPE.NEW_BTN_BUY_COINS_ACTIVE, false, null, ""))
			{
				if (Application.internetReachability == NetworkReachability.NotReachable)
				{

					isNetworkCheck = true;
					NetworkPopUp();
				}
				else
				{
					InApp_CoinsPack_Index = 3;
					store_popup = true;
				}
			}
		}



		if (store_popup)
		{
			store_popup_success = false;
			store_popup_Not_Succesfull = false;
			store_popup_insufficient_coins = false;
			PopUp_Confirmation();
		}

		if (store_popup_success)
		{
			store_popup = false;
			store_popup_Not_Succesfull = false;
			store_popup_insufficient_coins = false;
			PopUP_Success();
		}

		if (store_popup_insufficient_coins)
		{
			store_popup = false;
			store_popup_success = false;
			store_popup_Not_Succesfull = false;
			PopUp_Insufficient_Coins();

		}

		if (store_popup_Not_Succesfull)
		{
			store_popup = false;
			store_popup_success = false;
			store_popup_insufficient_coins = false;
			PopUP_Not_SuccessFull();
		}

		if (isNetworkCheck)
		{
			NetworkPopUp();
		}

		if (!store_popup && !store_popup_success && !store_popup_Not_Succesfull && !store_popup_insufficient_coins)
		{

			// Where back leads depends on the loaded scene: MAIN_MENU when the scene is named
			// MainMenu, otherwise PAUSE_MENU.
			if (gui.Button(19, 572, 96, 68, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL, IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE, false, null, "") || gui.isBackKeyPressed)
			{
				if (Application.loadedLevelName == "MainMenu")
					GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
				else
					GameStates.SetCurrent_State_TO(GAME_STATE.PAUSE_MENU);



				// Both back-key flags are cleared so the screen shown next does not act on the
				// same press again.
				gui.isBackKeyPressed = false;
				isbackkey = false;
			}
		}

	}

	/// <summary>
	/// Modal message for a coin pack pressed while offline. isNetworkCheck keeps it on screen, and
	/// OK or the back key clears that flag along with both back-key flags.
	/// </summary>
	void NetworkPopUp()
	{
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.NEW_TEX_COMMON_BG);
		gui.DrawTexture(132, 122, 697, 401, IMAGE_TYPE.NEW_TEX_POPUP_COMMON_BG);

		gui.Label(270, 250, 450, 120, "Network Not reachable. \nTry after sometime", 35, newPlayerFontColor, TextAnchor.MiddleCenter);

		if (gui.Button(405, 355, 128, 64, IMAGE_TYPE.NEW_BTN_OK_NORMAL, IMAGE_TYPE.NEW_BTN_OK_ACTIVE, false, null, "") || gui.isBackKeyPressed)
		{
			isNetworkCheck = false;
			gui.isBackKeyPressed = false;
			isbackkey = false;
		}

	}

	/// <summary>
	/// Popup drawn while store_popup_insufficient_coins is set. OK or the back key closes it by
	/// clearing that flag, and the free-coins button offers the same rewarded video as the store
	/// screen's own button.
	/// </summary>
	void PopUp_Insufficient_Coins()
	{

		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG_TOSS);
		// Two full-screen backgrounds are layered, with the second drawn over the first.
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.NEW_TEX_COMMON_BG);

		gui.DrawTexture(86, 128, 788, 367, IMAGE_TYPE.NEW_TEX_POPUP_COMMON_BG);

		gui.Label(319, 227, 450, 60, "Insufficient Coins", 35, Color.white);


		if (gui.Button(526, 349, 128, 70, IMAGE_TYPE.NEW_BTN_OK_NORMAL, IMAGE_TYPE.NEW_BTN_OK_ACTIVE, false, null, "") || gui.isBackKeyPressed)
		{
			store_popup_insufficient_coins = false;
			gui.isBackKeyPressed = false;
			isbackkey = false;
		}

		if (gui.Button(249, 355, 201, 68, IMAGE_TYPE.BTN_FREECOINS_NORMAL, IMAGE_TYPE.BTN_FREECOINS_ACTIVE, false, null, ""))
		{

			// With addCounter at 1 the press skips the ad but still sets FromGacha to 0 below.
			// Online, addCounter is set to 1 before the ad is requested.
			if (addCounter == 0)
			{
				if (Application.internetReachability != NetworkReachability.NotReachable)
				{
					addCounter = 1;
					RGAdSupportManager.ShowVideoRewardAd("Free_Coins", null);
				}

				else
				{
					UnityAndroidExtras.instance.makeToast("No Internet Connection", 2);
				}
			}
			PlayerPrefs.SetInt("FromGacha", 0);
		}
	}
}
