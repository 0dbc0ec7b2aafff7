/*
 * Draws the immediate-mode GUI for the store purchase pop-ups, the achievements list and the quick
 * challenge and sub-challenge screens, each method drawing one frame of its screen when called.
 * The screens talk through shared flags: store_popup, store_popup_success,
 * store_popup_Not_Succesfull, isTrophyWin_Condition and the isShow... screen flags close or open
 * views, and GameStates.SetCurrent_State_TO switches the top-level state. Back handling clears
 * gui.isBackKeyPressed and isbackkey once a handler acts, so one press closes one screen.
 * Achievements hands DoWindow to GUI.Window and then applies touch drag and fling to
 * scrollPosition, which DoWindow reads and writes back. The challenge screens turn on the first
 * child of a named scene object while drawn and turn it off when the back button leaves.
 */
using UnityEngine;
using System;
using RGPlugins;
using GreedyGameAds;
using System.Linq;

public partial class GameManager : MonoBehaviour {

	//	Pop Up Confirmation
	void PopUp_Confirmation() {
		// Background Full View
		gui.DrawTexture (0f,0f,960f,640f,IMAGE_TYPE.TEX_COMMON_BG_TOSS); 
		
		//Pop Up Background
		gui.DrawTexture (86f,128f,788f,367f,IMAGE_TYPE.NEW_TEX_POPUP_COMMON_BG); 
		
		//Label Text (Title)
		gui.Label (285f, 225f, 390f, 96f, "Are You Sure You Want To Purchase ? ", 35, Color.white, TextAnchor.UpperCenter);
		
		// Yes Button
		if (gui.Button (194f, 369f, 149f, 51f, IMAGE_TYPE.NEW_BTN_YES_NORMAL, IMAGE_TYPE.NEW_BTN_YES_ACTIVE)) {

			// The pop-up flag is cleared before the purchase starts, so the confirmation closes at
			// once whichever path runs; InApp_CoinsPack_Index is not reset on this branch.
			store_popup = false;
			
			// An index of -1 means no coin pack is chosen, so the purchase is a store item unlock
			// for currentSelectedStore; any other value must be a valid index into ProductID.
			if (InApp_CoinsPack_Index == -1)
			{
				Store.SharedInstance.UnLock (currentSelectedStore);

			}
			else
			{
				UnibillDemo.SharedInstance.PurchaseProduct(UnibillDemo.SharedInstance.ProductID[InApp_CoinsPack_Index]);
			} 
							
		}
		
		// No Button Pop Up
		if (gui.Button (608f, 369f, 149f, 51f, IMAGE_TYPE.NEW_BTN_NO_NORMAL, IMAGE_TYPE.NEW_BTN_NO_ACTIVE) || gui.isBackKeyPressed)  {
				
			// Cancelling resets the coin pack index to -1, so the next confirmation falls back to
			// the store unlock path unless a pack index is set again.
			store_popup = false;
			InApp_CoinsPack_Index = -1;
			// Both back-key flags are cleared so the same press is used up here and does not reach
			// the screen underneath.
			gui.isBackKeyPressed = false;
			isbackkey = false;
		}
		
	}	

	//	Pop Up Success
	public void PopUP_Success() {
		// Background Full View
		gui.DrawTexture (0f,0f,960f,640f,IMAGE_TYPE.TEX_COMMON_BG); 
		
		//Pop Up Background
		gui.DrawTexture (86f,128f,788f,367f,IMAGE_TYPE.NEW_TEX_POPUP_COMMON_BG); 
		
		//Label Text (Title)
		gui.Label (306f, 227f, 450f, 60f, "Purchase Successful.", 35, Color.white);
		
		// OK Button
		if (gui.Button (405f, 355f, 128f, 64f, IMAGE_TYPE.NEW_BTN_OK_NORMAL, IMAGE_TYPE.NEW_BTN_OK_ACTIVE) || gui.isBackKeyPressed)  {
					
			// Closing the success pop-up only clears its own flag; no state change happens here.
			store_popup_success = false;
			gui.isBackKeyPressed = false;
			isbackkey = false;
		}
	}	

	//	Pop Up Not Sucess
	public void PopUP_Not_SuccessFull() {
		// Background Full View
		gui.DrawTexture (0f,0f,960f,640f,IMAGE_TYPE.TEX_COMMON_BG); 
		
		//Pop Up Background
		gui.DrawTexture (86f,128f,788f,367f,IMAGE_TYPE.NEW_TEX_POPUP_COMMON_BG); 
		
		//Label Text (Title)
		gui.Label (306f, 227f, 450f, 60f, "Purchase Not Successful.", 35, Color.white);
		
		// OK Button
		if (gui.Button (405f, 355f, 128f, 64f, IMAGE_TYPE.NEW_BTN_OK_NORMAL, IMAGE_TYPE.NEW_BTN_OK_ACTIVE) || gui.isBackKeyPressed) { 
						
			// Same close rule as the success pop-up, clearing only the failure flag and the
			// back-key flags.
			store_popup_Not_Succesfull = false;
			gui.isBackKeyPressed = false;
			isbackkey = false;
		}
	}	

	//	Achievements
	void Achievements() {
		// Background Full View
		gui.DrawTexture (0f,0f,960f,640f,IMAGE_TYPE.TEX_COMMON_BG_TOSS); 
		
		// Achievement Title Background
		gui.DrawTexture (150f,127f,663f,76f,IMAGE_TYPE.NEW_TEX_ACHIEVEMENT_TITLE_BG); 
		
		// Achievement Title
		gui.DrawTexture (270f,37f,399f,74f,IMAGE_TYPE.TEX_ACHIEVEMENT_TITLE); 
		
		// Back Button
		if (gui.Button (19f, 572f, 96f, 68f, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL, IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE)
		    || gui.isBackKeyPressed) {
			gui.isBackKeyPressed = false;
			isbackkey = false;
			// Returns to whichever state was recorded as previous, so this screen can be opened
			// from more than one place.
			GameStates.SetCurrent_State_TO(GameStates.previousState);
		}
		
		// Batting Tab
		if(!Achievement_Batting_Tab) {
			// Tab art only: the unselected batting tab is drawn normal and bowling active; the
			// clickable areas are the invisible buttons below.
			gui.DrawTexture (158,128,222f,70f, IMAGE_TYPE.NEW_BTN_BATTING_TAB_NORMAL); 
			gui.DrawTexture (408,128,222f,70f, IMAGE_TYPE.NEW_BTN_BOWLING_TAB_ACTIVE); 	
			
		} else {
			gui.DrawTexture (158,128,222f,70f, IMAGE_TYPE.BTN_TOSS_NEW_BATTING_ACTIVE); 
			gui.DrawTexture (408,128,222f,70f, IMAGE_TYPE.NEW_BTN_BOWLING_TAB_NORMAL); 
		}
		
		// Invisible buttons with GUIStyle.none sit on the tab art; switching tabs resets the
		// scroll to the top so the new list starts at its first row.
		if(gui.Button(158,128,222f,70f,"",GUIStyle.none)) {
			Achievement_Batting_Tab = true;
			scrollPosition.y = 0f;
		}
		
		if(gui.Button(408f,128f,222f,70f,"",GUIStyle.none)) {
			Achievement_Batting_Tab = false;
			scrollPosition.y = 0f;
		}

		//scroll area
		windowRect = new Rect(131f,181f,676f,387f);
		// DoWindow draws the list inside this window with ID 0; the touch code after it edits
		// scrollPosition for the next frame.
		GUI.Window(0, windowRect, DoWindow, "",GUIStyle.none);
		// Touch scrolling runs only for exactly one finger; no touch or multi-touch falls to the
		// momentum branch.
		if (Input.touchCount == 1 ) {
			
			Touch touch = Input.touches[0];
			
			if (touch.phase == TouchPhase.Began) {
				// A new touch picks a row from its position and stops any running fling.
				selected = TouchToRowIndex (touch.position);
				scrollVelocity = 0;
			}
			
			if (touch.phase == TouchPhase.Canceled) {
				selected = - 1;
			} 	
			
			if (touch.phase == TouchPhase.Moved) {
				// A drag inside touchZone cancels the row pick and adds the finger's y delta to
				// the scroll; touch y grows upward, so dragging up raises scrollPosition.y and
				// moves the content up.
				if (touchZone.Contains (touch.position)) {
					selected = - 1;
					scrollPosition.y += touch.deltaPosition.y;
				}
			}
			
			if (touch.phase == TouchPhase.Ended) {
				if (selected <= -1) {
					// A fling starts only if the last frame moved at least 10 pixels; e.g. 20 px
					// over a 0.02 s frame gives scrollVelocity 1000 px/s, cast to int.
					if (Mathf.Abs(touch.deltaPosition.y) >= 10) {
						scrollVelocity = (int) (touch.deltaPosition.y / touch.deltaTime);
					}
					// The release time is stored even without a fling; it is the start point of
					// the momentum fade.
					timeTouchPhaseEnded = Time.time;
				}
			} 
			
		}
		else {
			// With no single touch no row stays picked, and any stored velocity keeps scrolling.
			selected = -1;
			if (scrollVelocity != 0) {
				
				// t runs from 0 to 1 over 0.5 s after release and the velocity lerps toward 0;
				// momentum stops once t reaches 0.5 (0.25 s), when e.g. 1000 px/s has faded to 500
				// px/s.
				float t = (Time.time - timeTouchPhaseEnded) / 0.5f;
				float frameVelocity = Mathf.Lerp(scrollVelocity, 0, t );
				scrollPosition.y += frameVelocity * Time.deltaTime;
				
				if (t >= 0.5f) {
					scrollVelocity = 0;
				}
				
				
			}
		}

	}
	
	/// <summary>
	/// Draws one of two achievement lists in a scroll view: the batting tab shows entries 0 to 12,
	/// the other tab entries 13 to 25; numRows set here also caps TouchToRowIndex.
	/// </summary>
	private void DoWindow(int windowID) {
		if(Achievement_Batting_Tab) {
			numRows = 13;
			// Figure out the list size
			Rect listRect = new Rect(35f,20f,684f,383f);
			// Content height comes from numRows: 475 + 13 * 60 = 1255 for batting; width 80 is
			// narrower than the list, so only vertical scrolling occurs.
			Rect viewRect = new Rect(0, 0, 80, (475+numRows * 60));
			GUI.skin.verticalScrollbar.fixedWidth = 60f;
			// BeginScrollView returns the scroll position after its own input handling; it is
			// written back to the field the touch code also changes.
			scrollPosition = GUI.BeginScrollView(listRect, scrollPosition, viewRect, false, false);
			for (int i = 0; i < 13; ++i) {
				// Make a rect for this row and see if it's on-screen
				Rect rowRect = new Rect(0,i*82,514f,53f);
				// A row is drawn only if its rect, stepped 82 px, overlaps the visible band; at
				// scroll 0 the band is 0 to 383, so rows 0 to 4 pass (row 5 starts at 410).
				if (rowRect.yMax >= scrollPosition.y && rowRect.yMin <= scrollPosition.y + listRect.height)
				{
					
					// This row is on-screen so draw contents
					gui.DrawTexture (0,i*85,654,94, IMAGE_TYPE.NEW_TEX_ACHIEVEMENT_STRIP); 
					
					//Label
					gui.Label(118f, 12 + (i*85f), 514f, 53f, " "+AchievementIconsDetail[i], 23);
					// Batting titles show only the text before the first '#', while the full
					// AchievementIcons string is still the PlayerPrefs key below.
					gui.Label(115, 40+i*85, 534, 53, " "+AchievementIcons[i].Split('#')[0], 24, Color.yellow);
					
					// Icons are chosen by adding i to TEX_ACHIEVE_ICON_1, so the achievement icons
					// must be consecutive in IMAGE_TYPE, 26 of them counting the bowling list.
					gui.DrawTexture (15,15+i*85f,98f,56f, IMAGE_TYPE.TEX_ACHIEVE_ICON_1 + i); 
					
					//Lock or Unlock
					if(PlayerPrefs.GetInt(AchievementIcons[i]) == 0) {
						// A stored value of 0, which is also what GetInt returns for a missing
						// key, shows the lock; any other value shows the unlocked badge.
						gui.DrawTexture(563,18+i*85,33,43, IMAGE_TYPE.NEW_TEX_LOCK); 
					} else {
						gui.DrawTexture(563,18+i*85,51,51, IMAGE_TYPE.NEW_TEX_UNLOCK); 
					}
				}
			}
			
			// Done
			GUI.EndScrollView();
		}
		
		// A separate if rather than else, but since the flag is not changed inside the window
		// exactly one list is drawn per call.
		if(!Achievement_Batting_Tab) {
			// numRows is 14 here; it sets the content height (350 + 14 * 60 = 1190) and the row
			// cap, while the loop below covers 13 entries.
			numRows = 14;
			// Figure out the list size
			Rect listRect = new Rect(35f,20f,684f,383f);
			Rect viewRect = new Rect(0, 0, 80, (350 + numRows * 60));
			GUI.skin.verticalScrollbar.fixedWidth = 60f;
			scrollPosition = GUI.BeginScrollView(listRect, scrollPosition, viewRect, false, false);
			// row restarts at 0 for layout positions while i indexes the arrays from 13, so entry
			// 13 is drawn at the top.
			int row = 0;
			for (int i = 13; i < 26; ++i) {
				// Make a rect for this row and see if it's on-screen
				Rect rowRect = new Rect(0,row*82,514f,53f);
				if (rowRect.yMax >= scrollPosition.y && rowRect.yMin <= scrollPosition.y + listRect.height)
				{
					// This row is on-screen so draw contents
					gui.DrawTexture (0,row*85,654,94, IMAGE_TYPE.NEW_TEX_ACHIEVEMENT_STRIP); 
					
					//Label
					gui.Label(118f, 12 + (row*85f), Pos_Size.x, 53f, " "+AchievementIconsDetail[i], 23);
					// Bowling titles show the whole AchievementIcons string, with label widths
					// taken from Pos_Size.
					gui.Label(115, 40+row*85, Pos_Size.y, 53, " "+AchievementIcons[i], 24, Color.yellow);
					
					gui.DrawTexture (15,15+row*85,98f,56f, IMAGE_TYPE.TEX_ACHIEVE_ICON_1 + i); 
					
					//Lock or Unlock
					if(PlayerPrefs.GetInt(AchievementIcons[i]) == 0) {
						// Lock and unlock badges sit at different offsets than in the batting
						// list.
						gui.DrawTexture(560,28+row*85,33,43, IMAGE_TYPE.NEW_TEX_LOCK); 
					} else {
						gui.DrawTexture(550,18+row*85,51,51, IMAGE_TYPE.NEW_TEX_UNLOCK); 
					}
				}
				
				row++;
			}
			
			// Done
			GUI.EndScrollView();
		}
		
	}
	
	/// <summary>
	/// Turns a screen touch into a list row: y is flipped because touch y starts at the bottom,
	/// then scroll and margins are applied before dividing by row height.
	/// </summary>
	int TouchToRowIndex (Vector2 touchPos) {
		float locY = (Screen.height - touchPos.y); // flip the y
		locY += scrollPosition.y;   // offset by current scroll amount
		locY -= windowMargin.y;
		locY -= listMargin.y;
		// E.g. on a 640-high screen a touch at y 540 with scroll 0 and zero margins gives locY
		// 100; with a row height of 85 that is row 1.
		int index = (int)(locY / rowSize.y);
		// The index is capped at numRows; nothing here clamps it below zero, and the int cast
		// truncates toward zero.
		index = Mathf.Min(index, numRows);
		return index;
	}

	/// <summary>
	/// Shows the quick challenge screen; its scene root is switched on and swipe input reset only
	/// on the frame it was inactive.
	/// </summary>
	void QuickChallenges() {

		if (!GameObject.Find ("QuickChallenges").transform.GetChild (0).gameObject.activeSelf) {
			GameObject.Find ("QuickChallenges").transform.GetChild (0).gameObject.SetActive (true);
			SwipeControl2.SharedInstance.ResetValues();
		}
		
		// Title
		gui.DrawTexture (300f,100f,425f,100f, IMAGE_TYPE.TEX_CHALLENGE_NAME); 

		// Back Key Code
		
		if(Input.GetKeyDown (KeyCode.Escape)) {
			
			// The Escape path also clears gui.backKeycount and sets BackFromQuickChalange, which
			// the back button path below does not.
			isPlayingQuickChallenges = false;
			gui.backKeycount = 0;
			isShowQuickChallengesScreen = false;
			SwipeControl2.SharedInstance.ResetValues();
			GameObject.Find ("QuickChallenges").transform.GetChild (0).gameObject.SetActive (false);
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			BackFromQuickChalange = true;
		}
			
		
		// Back Button
		if(gui.Button(19, 572,96f,68f, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL,IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE))
		{
			// The back button leaves the same way as Escape: hides the scene root, resets swipe
			// input and returns to the main menu.
			isPlayingQuickChallenges = false;
			isShowQuickChallengesScreen = false;
			SwipeControl2.SharedInstance.ResetValues();
			GameObject.Find ("QuickChallenges").transform.GetChild (0).gameObject.SetActive (false);
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
		}
		
	}
	
	// Def window
	void QuickChallengesWindow (int windowID) {
		// The Objects container is looked up by path once and cached; each of its first four
		// children needs a child named "title".
		if (quickChallengeObject == null) {
			quickChallengeObject = GameObject.Find ("QuickChallenges/BackGround/Objects");
		}
		
		// Total stars is the sum of fifteen stored counts, each 0 if its key was never saved.
		QC_Total_Star = (PlayerPrefs.GetInt ("SC_First_StarCount1")
		               + PlayerPrefs.GetInt ("SC_First_StarCount2")
		               + PlayerPrefs.GetInt ("SC_First_StarCount3")
		               + PlayerPrefs.GetInt ("SC_First_StarCount4")
		               + PlayerPrefs.GetInt ("SC_First_StarCount5")
		               + PlayerPrefs.GetInt ("SC_First_StarCount6")
		               + PlayerPrefs.GetInt ("SC_First_StarCount7")
		               + PlayerPrefs.GetInt ("SC_First_StarCount8")
		               + PlayerPrefs.GetInt ("SC_First_StarCount9")
		               + PlayerPrefs.GetInt ("SC_First_StarCount10")
		               + PlayerPrefs.GetInt ("SC_First_StarCount11")
		               + PlayerPrefs.GetInt ("SC_First_StarCount12")
		               + PlayerPrefs.GetInt ("SC_First_StarCount13")
		               + PlayerPrefs.GetInt ("SC_First_StarCount14")
		               + PlayerPrefs.GetInt ("SC_First_StarCount15"));
		
		// Fills the titles of children 0 to 3 from the first four QuickChallengeIconsDetail
		// entries, so child order must match the array order.
		for (int i = 0; i <= 3; ++i) {
			TextMesh title = (TextMesh)quickChallengeObject.transform.GetChild(i).transform.Find("title").GetComponent(typeof(TextMesh));
			title.text = QuickChallengeIconsDetail[i];
		}
	}
	
	//Trophy Won NO Window
	void Trophy_Win_Condition() {
		
		// Result overlay for a trophy win; OK clears isTrophyWin_Condition, which gives Escape and
		// the back button back to the sub-challenge screen.
		gui.Label (100f, 100f, 500, 200, "Quick Cahllenges Win Trophy (Game Result)", 20, Color.white, TextAnchor.MiddleCenter);
		
		// OK Button
		if (gui.Button (435f, 500f, 132f, 75f, IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE)){
			isTrophyWin_Condition = false;
		}
               
	}
	
	//SubChallenges_One
	void SubChallenges_One () {
		//Pop Up Background
		gui.DrawTexture (250,YOffset,487f,215f,IMAGE_TYPE.TEX_CHALLENGE_SUBCHALLENGE_POPUP); 
		
		//Trophy
		gui.DrawTexture (TRoPos.x,TRoPos.y,TroSize.x,TroSize.y,IMAGE_TYPE.TEX_CHALLENGE_TROPHY_1); 
		
		// The scene root is switched on only on a frame where it was off, so repeated frames do no
		// extra work.
		if (!GameObject.Find ("SubChallanges1").transform.GetChild (0).gameObject.activeSelf) {
			GameObject.Find ("SubChallanges1").transform.GetChild (0).gameObject.SetActive (true);
		} 

		// Escape is ignored while the trophy overlay shows; otherwise the named object goes to the
		// StopMultipleAction coroutine and BackKeySubChalange is set.
		if (Input.GetKeyDown (KeyCode.Escape) && !isTrophyWin_Condition) {

			string objNameToStop = "SubChallanges1";
			StartCoroutine (StopMultipleAction (objNameToStop));
			BackKeySubChalange = true;
			
		} 
		
		// gui.Button is checked first, so the back button is still drawn under the overlay but its
		// click is ignored while isTrophyWin_Condition is set.
		if(gui.Button(19, 572,96f,68f, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL,IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE) && !isTrophyWin_Condition)
		{   
			// The button path hides the scene root directly and goes back to the quick challenges
			// screen.
			GameObject.Find ("SubChallanges1").transform.GetChild (0).gameObject.SetActive (false);
			isShowQuickChallengesScreen = true;
			isShowSubChallengesScreen_1 = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES);
		}
		
		// The overlay is drawn last so it appears on top of the pop-up and trophy.
		if (isTrophyWin_Condition) {
			Trophy_Win_Condition();
		}
	}
	
	//SubChallenges_One_Window
	void SubChallenges_One_Window (int windowID) {
		// Cached like the quick challenge container; each of the first five children needs
		// ChallengeNo, Obj1, Obj2 and Obj3 text meshes.
		if (subChallange1Object == null) {
			subChallange1Object = GameObject.Find ("SubChallanges1/BackGround/Objects");
		}
		
		for (int i = 0; i < 5; i++) {
			TextMesh challengeNoText = (TextMesh)subChallange1Object.transform.GetChild(i).transform.Find("ChallengeNo").GetComponent(typeof(TextMesh));
			
			TextMesh obj1Text = (TextMesh)subChallange1Object.transform.GetChild(i).transform.Find("Obj1").GetComponent(typeof(TextMesh));
			obj1Text.text = Subchallenge_1_Challenge_Obj_1[i];
			
			TextMesh obj2Text = (TextMesh)subChallange1Object.transform.GetChild(i).transform.Find("Obj2").GetComponent(typeof(TextMesh));
			obj2Text.text = Subchallenge_1_Challenge_Obj_2[i];
			
			TextMesh obj3Text = (TextMesh)subChallange1Object.transform.GetChild(i).transform.Find("Obj3").GetComponent(typeof(TextMesh));
			obj3Text.text = Subchallenge_1_Challenge_Obj_3[i];

		}
		
		// Only challenges 2 to 5 are checked; locks are hidden once unlocked and never shown again
		// here, and the first child's lock is not touched.
		if (SubChallenges_Unlock.SharedInstance.isUnLock (SUBCHALLENGE_ONE.SUB_CHALLENGE_2)) {
			subChallange1Object.transform.GetChild(1).transform.Find("Lock").gameObject.SetActive (false);
		} 
		
		if (SubChallenges_Unlock.SharedInstance.isUnLock (SUBCHALLENGE_ONE.SUB_CHALLENGE_3)) {
			subChallange1Object.transform.GetChild(2).transform.Find("Lock").gameObject.SetActive (false);
		} 
		
		if (SubChallenges_Unlock.SharedInstance.isUnLock (SUBCHALLENGE_ONE.SUB_CHALLENGE_4)) {
			subChallange1Object.transform.GetChild(3).transform.Find("Lock").gameObject.SetActive (false);
		} 
		
		if (SubChallenges_Unlock.SharedInstance.isUnLock (SUBCHALLENGE_ONE.SUB_CHALLENGE_5)) {
			subChallange1Object.transform.GetChild(4).transform.Find("Lock").gameObject.SetActive (false);
		}   
	}
	
	/// <summary>
	/// Same flow as SubChallenges_One, using the "SubChallanges2" object, trophy 2 and
	/// isShowSubChallengesScreen_2.
	/// </summary>
	void SubChallenges_Two () {
		//Pop Up Background
		gui.DrawTexture (250,YOffset,487f,215f,IMAGE_TYPE.TEX_CHALLENGE_SUBCHALLENGE_POPUP); 
		
		//Trophy
		gui.DrawTexture (TRoPos.x,TRoPos.y,TroSize.x,TroSize.y,IMAGE_TYPE.TEX_CHALLENGE_TROPHY_2); 
		
		if (!GameObject.Find ("SubChallanges2").transform.GetChild (0).gameObject.activeSelf) {
			GameObject.Find ("SubChallanges2").transform.GetChild (0).gameObject.SetActive (true);
		}

		// Escape is blocked while the trophy overlay shows, as in the first sub-challenge screen.
		if (Input.GetKeyDown (KeyCode.Escape) && !isTrophyWin_Condition) {
			string objNameToStop = "SubChallanges2";
			StartCoroutine (StopMultipleAction (objNameToStop));
			BackKeySubChalange = true;
			
		} 
		
		// Back button leaves to the quick challenges state and clears this screen's flag.
		if(gui.Button(19, 572,96f,68f, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL,IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE) && !isTrophyWin_Condition)
		{   
			GameObject.Find ("SubChallanges2").transform.GetChild (0).gameObject.SetActive (false);
			isShowQuickChallengesScreen = true;
			isShowSubChallengesScreen_2 = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES);
		}
		
		if (isTrophyWin_Condition) {
			Trophy_Win_Condition();
		}
	}
	
	//SubChallenges_Two_Window
	void SubChallenges_Two_Window (int windowID) {
		// Looked up once by path and cached for later calls.
		if (subChallange2Object == null) {
			subChallange2Object = GameObject.Find ("SubChallanges2/BackGround/Objects");
		}
		
		for (int i = 0; i < 5; i++) {
			TextMesh challengeNoText = (TextMesh)subChallange2Object.transform.GetChild(i).transform.Find("ChallengeNo").GetComponent(typeof(TextMesh));
			// Unlike the first sub-challenge window, this one also fills the challenge number
			// text.
			challengeNoText.text = Subchallenge_2_ChallengeNo[i];
			
			TextMesh obj1Text = (TextMesh)subChallange2Object.transform.GetChild(i).transform.Find("Obj1").GetComponent(typeof(TextMesh));
			obj1Text.text = Subchallenge_2_Challenge_Obj_1[i];
			
			TextMesh obj2Text = (TextMesh)subChallange2Object.transform.GetChild(i).transform.Find("Obj2").GetComponent(typeof(TextMesh));
			obj2Text.text = Subchallenge_2_Challenge_Obj_2[i];
			
			TextMesh obj3Text = (TextMesh)subChallange2Object.transform.GetChild(i).transform.Find("Obj3").GetComponent(typeof(TextMesh));
			obj3Text.text = Subchallenge_2_Challenge_Obj_3[i];
			
		}
		
		// Each unlocked challenge from 2 to 5 hides the lock on the child at one less than its
		// number.
		if (SubChallenges_Unlock.SharedInstance.isUnLock (SUBCHALLENGE_TWO.SUB_CHALLENGE_2)) {
			subChallange2Object.transform.GetChild(1).transform.Find("Lock").gameObject.SetActive (false);
		} 
		
		if (SubChallenges_Unlock.SharedInstance.isUnLock (SUBCHALLENGE_TWO.SUB_CHALLENGE_3)) {
			subChallange2Object.transform.GetChild(2).transform.Find("Lock").gameObject.SetActive (false);
		} 
		
		if (SubChallenges_Unlock.SharedInstance.isUnLock (SUBCHALLENGE_TWO.SUB_CHALLENGE_4)) {
			subChallange2Object.transform.GetChild(3).transform.Find("Lock").gameObject.SetActive (false);
		} 
		
		if (SubChallenges_Unlock.SharedInstance.isUnLock (SUBCHALLENGE_TWO.SUB_CHALLENGE_5)) {
			subChallange2Object.transform.GetChild(4).transform.Find("Lock").gameObject.SetActive (false);
		}   
	}
	
	//SubChallenges_Three
	void SubChallenges_Three () {
		//Pop Up Background
		gui.DrawTexture (250,YOffset,487f,215f,IMAGE_TYPE.TEX_CHALLENGE_SUBCHALLENGE_POPUP); 
		
		//Trophy
		gui.DrawTexture (TRoPos.x,TRoPos.y,TroSize.x,TroSize.y,IMAGE_TYPE.TEX_CHALLENGE_TROPHY_3); 
		
		// Turns on the "SubChallanges3" root on a frame where it was off.
		if (!GameObject.Find ("SubChallanges3").transform.GetChild (0).gameObject.activeSelf) {
			GameObject.Find ("SubChallanges3").transform.GetChild (0).gameObject.SetActive (true);
		}

		// Escape during the overlay does nothing; otherwise the same stop coroutine runs for
		// "SubChallanges3".
		if (Input.GetKeyDown (KeyCode.Escape) && !isTrophyWin_Condition) {
			string objNameToStop = "SubChallanges3";
			StartCoroutine (StopMultipleAction (objNameToStop));
			
			BackKeySubChalange = true;
		} 
		
		// Button clicks are ignored while the trophy overlay shows.
		if(gui.Button(19, 572,96f,68f, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL,IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE) && !isTrophyWin_Condition)
		{   
			GameObject.Find ("SubChallanges3").transform.GetChild (0).gameObject.SetActive (false);
			isShowQuickChallengesScreen = true;
			isShowSubChallengesScreen_3 = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES);
		}
		
		if (isTrophyWin_Condition) {
			Trophy_Win_Condition();
		}
	}
	
	//SubChallenges_Three_Window
	void SubChallenges_Three_Window (int windowID) {
		// Cached lookup of the third sub-challenge container.
		if (subChallange3Object == null) {
			subChallange3Object = GameObject.Find ("SubChallanges3/BackGround/Objects");
		}
		
		for (int i = 0; i < 5; i++) {
			TextMesh challengeNoText = (TextMesh)subChallange3Object.transform.GetChild(i).transform.Find("ChallengeNo").GetComponent(typeof(TextMesh));
			// Challenge numbers and the three objective lines come from the Subchallenge_3 arrays,
			// one entry per child.
			challengeNoText.text = Subchallenge_3_ChallengeNo[i];
			
			TextMesh obj1Text = (TextMesh)subChallange3Object.transform.GetChild(i).transform.Find("Obj1").GetComponent(typeof(TextMesh));
			obj1Text.text = Subchallenge_3_Challenge_Obj_1[i];
			
			TextMesh obj2Text = (TextMesh)subChallange3Object.transform.GetChild(i).transform.Find("Obj2").GetComponent(typeof(TextMesh));
			obj2Text.text = Subchallenge_3_Challenge_Obj_2[i];
			
			TextMesh obj3Text = (TextMesh)subChallange3Object.transform.GetChild(i).transform.Find("Obj3").GetComponent(typeof(TextMesh));
			obj3Text.text = Subchallenge_3_Challenge_Obj_3[i];
			
		}
		
		// Lock hiding follows the same 2 to 5 pattern, mapped to children 1 to 4.
		if (SubChallenges_Unlock.SharedInstance.isUnLock (SUBCHALLENGE_THREE.SUB_CHALLENGE_2)) {
			subChallange3Object.transform.GetChild(1).transform.Find("Lock").gameObject.SetActive (false);
		} 
		
		if (SubChallenges_Unlock.SharedInstance.isUnLock (SUBCHALLENGE_THREE.SUB_CHALLENGE_3)) {
			subChallange3Object.transform.GetChild(2).transform.Find("Lock").gameObject.SetActive (false);
		} 
		
		if (SubChallenges_Unlock.SharedInstance.isUnLock (SUBCHALLENGE_THREE.SUB_CHALLENGE_4)) {
			subChallange3Object.transform.GetChild(3).transform.Find("Lock").gameObject.SetActive (false);
		} 
		
		if (SubChallenges_Unlock.SharedInstance.isUnLock (SUBCHALLENGE_THREE.SUB_CHALLENGE_5)) {
			subChallange3Object.transform.GetChild(4).transform.Find("Lock").gameObject.SetActive (false);
		}   
	}
	
	//SubChallenges_Four
	void SubChallenges_Four () {
		//Pop Up Background
		gui.DrawTexture (250,YOffset,487f,215f,IMAGE_TYPE.TEX_CHALLENGE_SUBCHALLENGE_POPUP); 
		
		//Trophy
		gui.DrawTexture (TRoPos.x,TRoPos.y,TroSize.x,TroSize.y,IMAGE_TYPE.TEX_CHALLENGE_TROPHY_4); 
		
		// Turns on the "SubChallanges4" root on a frame where it was off.
		if (!GameObject.Find ("SubChallanges4").transform.GetChild (0).gameObject.activeSelf) {
			GameObject.Find ("SubChallanges4").transform.GetChild (0).gameObject.SetActive (true);
		}

		// Escape starts the stop coroutine for "SubChallanges4" unless the trophy overlay shows.
		if (Input.GetKeyDown (KeyCode.Escape) && !isTrophyWin_Condition) {
			string objNameToStop = "SubChallanges4";
			StartCoroutine (StopMultipleAction (objNameToStop));
			BackKeySubChalange = true;
			
		} 
		
		// Back returns to the quick challenges state and clears isShowSubChallengesScreen_4.
		if(gui.Button(19, 572,96f,68f, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL,IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE) && !isTrophyWin_Condition)
		{   
			GameObject.Find ("SubChallanges4").transform.GetChild (0).gameObject.SetActive (false);
			isShowQuickChallengesScreen = true;
			isShowSubChallengesScreen_4 = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES);
		}

		// The overlay is drawn after the rest so it appears on top.
		if (isTrophyWin_Condition) {
			Trophy_Win_Condition();
		}
	}
}
