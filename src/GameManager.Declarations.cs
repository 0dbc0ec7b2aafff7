using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// GameManager's fields, its start and the helpers its screens share.
public partial class GameManager : MonoBehaviour
{
	public static GameManager SharedInstance;

	GUIManager gui { get { return GUIManager.SharedInstance; } }

	#region Start

	void Awake()
	{
		if (SharedInstance != null && SharedInstance != this)
		{
			// MainMenu loaded again after a match: the first GameManager stays.
			Destroy(gameObject);
			return;
		}
		SharedInstance = this;
		DontDestroyOnLoad(gameObject);
	}

	void Start()
	{
		RegisterGameStates();
		GameStates.RegisterStates(GAME_STATE.SPLASH_SCREEN, SplashScreen);
		GameStates.RegisterStates(GAME_STATE.WEEKLY_SURE_QUIT_POPUP, Weekly_Sure_Quit_Popup);	// set by W_GameDataSave_Popup's No
		// the batsman select screen's continue goes back to the match on these
		GameStates.RegisterStates(GAME_STATE.PLAY_MATCH, InGame);
		GameStates.RegisterStates(GAME_STATE.RESUME_MATCH, InGame);
		setGameData();
		StartTime = Time.time;
		GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
	}

	#endregion

	#region Scene objects (set in the scene)

	public GameObject CanvasTeam;
	public GameObject CanvasHolder;
	public GameObject QM_TeamSelectPanel;
	public GameObject Tour_TeamSelectPanel;
	public GameObject QM_GroundSelection;
	public GameObject TournamentSelection;
	public Text QM_CoinsText;
	public Text PlayerTeamName;
	public Text OpponentTeamName;
	public Text QM_GroundName;
	public Text QM_GroundSelect_CoinText;
	public Text TounamentTeamName;
	public RawImage Overs_3_Img;
	public RawImage Overs_5_Img;
	public RawImage Overs_10_Img;
	public RawImage Overs_20_Img;
	public RawImage Easy_Img;
	public RawImage Medium_Img;
	public RawImage Difficult_Img;
	public GameObject TieTexture_Camera;
	public GameObject quickChallengeObject;
	public GameObject starObject;
	public GameObject subChallange1Object;
	public GameObject subChallange2Object;
	public GameObject subChallange3Object;
	public GameObject subChallange4Object;

	#endregion

	#region Teams, grounds and match set-up

	public bool UseZenravelCode = false;
	public bool ResetDataBase = false;

	public ArrayList TEAMS = new ArrayList();
	public ArrayList Group_A = new ArrayList();
	public ArrayList Group_B = new ArrayList();
	public ArrayList GROUND = new ArrayList();
	public ArrayList GROUNDTODISPLAY = new ArrayList();
	public Dictionary<string, string> Team = new Dictionary<string, string>();
	public Dictionary<string, string> BatsMan_Type = new Dictionary<string, string>();
	public Dictionary<string, string> Run_Rate = new Dictionary<string, string>();
	public Dictionary<string, string> Bowler_Type = new Dictionary<string, string>();
	public Dictionary<string, string> Bowler_Bowling_Type = new Dictionary<string, string>();
	public Dictionary<string, string> Bowler_Average = new Dictionary<string, string>();
	public Dictionary<string, string> Matches = new Dictionary<string, string>();

	public string[] TeamsName = { "INDIA", "PAKISTAN", "AUSTRALIA", "NEW ZEALAND", "ZIMBABWE", "SRI LANKA", "SOUTH AFRICA", "WEST INDIES", "ENGLAND", "BANGLADESH" };
	public string[] Teams_lowerCase = { "india", "pakistan", "australia", "new zealand", "zimbabwe", "sri lanka", "south africa", "west indies", "england", "bangladesh" };
	public string[] Ground_indian = { "Feroz Shah Kotla", "Eden Garden", "Wankhede Stadium" };
	public string[] Difficulty = { "Easy", "Medium", "Hard" };
	public int[] overs = { 3, 5, 10, 20 };
	public int[] OversLimit = { 1, 1, 2, 4 };	// overs one bowler may bowl

	public List<Player_Details> PlayerTeam = new List<Player_Details>();
	public List<Player_Details> OpponentTeam = new List<Player_Details>();
	public Player_Details[] TempBattingTeam;
	public Player_Details[] TempBowlingTeam;
	public List<Player_Details> playerSortedBattingTeamList;
	public List<Player_Details> playerSortedBowlingTeamList;
	public ArrayList Player_Available;

	public string DataPrefix = "";
	public int playerTeamIndex;
	public int opponentTeamIndex;
	// The quick match team lists' selections.
	public int QM_PlayerTeamIndex { get { return SwipeScrollableObjects_QM_Player.currentSelectedOption; } }
	public int QM_OpponentTeamIndex { get { return SwipeScrollableObjects_QM_Opponent.currentSelectedOption; } }
	public int QM_GroundIndex;
	public int GroundIndex;
	public int TourGroundIndex;
	public int OverIndex;
	public int OverLimit;
	public int DifficultyIndex;
	public int BatsManIndex;
	public int RunnerIndex;
	public int BowlerIndex;
	public int? m_lastbowlerIndex;
	public bool OverChange;
	public bool selectBatsman = true;
	public bool selectBowler = true;
	public bool selectOpener;
	public bool isFunMode;
	public bool isBackview;
	public bool showstartfunmodeinfo;
	public bool isBattingOnly;
	public bool isBowlingOnly;
	public bool isBattingBowling;
	public bool isPlayerBatting;
	public bool isPlayerTeamWin;
	public bool isMatchDraw;
	public bool isYouWin;
	public bool IngameFlag;
	public bool isLoading;
	public bool stopAllCoroutine;
	public bool showWinScreen;
	public bool OncePerGameDecision;
	public bool m_MatchResultEvent = true;
	public int CurrentMatchRuns;
	public int TargetRuns;
	public int WicketCount;
	public int CurrentCoinsEarned;
	public int Match_Runs;

	#endregion

	#region Tournament

	public bool isPlayingTournament;
	public int TournamentplayerTeamIndex;
	public int TournamentOppenentTeamIndex;
	public int playerTournamentRoundIndex;
	public int playerTournamentWinCount;
	public bool updatePlayerTournamentRoundIndex;
	public bool isPlayerInGroupA;
	public int playerTeamGroupIndex;
	public int opponentTeamGroupindex;
	public int otherGroupTeam_1;
	public int otherGroupTeam_2;
	public int[,] GroupTable = new int[5, 4];	// per team: win, lost, tied, points
	public bool Tournament_PopUp_Flag;
	public bool SwitchFromSelectTeamToGroupStanding;
	public bool TournamentLoseFlag;
	public bool b_TournamentWinCountStatus;
	int _Weekly_Tournament_TotalRuns;
	public int Weekly_Total_PowerUp;
	public bool isAllowWeeklyTornament;
	public bool isendweeklytournament;

	#endregion

	#region Coins, runs, level and bats

	public int Total_Coins;
	public int TotalCoinsEarned;
	public int Total_PowerUp;
	public int Total_Runs;
	public int Total_level;
	public int count;
	public string Bat0 = "true";
	public string Bat1 = "false";
	public string Bat2 = "false";
	public int BatNo;
	public int BatPowerMultiplier = 2;
	public int StarCount;
	public int[] DailyCoins = { 100, 200, 300, 400, 500, 750, 1000 };
	public double timerValue = 86400;	// a day between two daily bonuses
	public DateTime unbiasedTimerEndTimestamp;
	public bool isBonusAvailable;
	public string RewardedCoins = "0";
	public int MyPowerOrCoins;
	public int addCounter;
	public bool isVunglePlayedForFreeCoins;

	#endregion

	#region Settings and menus

	public int soundCount;
	public int commentraryCount;
	public int controlCount;	// 0 swipe, 1 tap
	public int cameraCount;
	public int tempCameraCount;
	// The settings' easy (0) or hard (1): the difficulty the matches read (PlayerPrefs "DifficultyIndex": 0 easy, 2 hard).
	public int tempDifficultyCount
	{
		get { return PlayerPrefs.GetInt("DifficultyIndex") == 2 ? 1 : 0; }
		set { PlayerPrefs.SetInt("DifficultyIndex", value == 1 ? 2 : 0); }
	}
	// Tap control plays shots and runs with buttons.
	public bool isButtonMode { get { return controlCount == 1; } }
	public float TimeScale = 1f;
	public int moveOut = -1;
	public float setX = -724f;
	public bool isbackkey;
	public bool isOptionClick;
	public int optionButtonClick;
	public bool reverse;
	public float PlateOffset;
	public float PlateMovement = 501f;
	public float StartTime;
	public bool isInsufficientBal;
	public bool isInsufficientBal1;
	public bool isInsufficientBal2;
	public bool isgatchGame;
	public bool isShowPowerTip;
	public bool isShowTeamPopUp;
	public bool Help_batting_Tab = true;
	public bool battingScoreBoard = true;
	public string lastPlayedString = "";
	public string LoadingText = "LOADING";
	public int Count;
	public float secToLoad;
	public float incPosy;
	public float incrementWelcomePos;
	public string ShowPlayerNameAndScore = "0";
	public bool GamecenterNoLogin = true;
	public bool GamecenterNoInternet;
	static POP_TYPE _currentPopUp = POP_TYPE.NONE;
	public bool isPop;
	public string faceBookPostMsg = "";
	public bool isFBShare;
	public bool isallowFbshare;
	public GUIStyle textStyle = new GUIStyle();

	public Color myBlueColor;
	public Color myOrangeColor;
	public Color myYellowColor;
	public Color myGrayColor;
	public Color newPlayerFontColor = new Color(219f / 255f, 186f / 255f, 51f / 255f);

	#endregion

	#region Store

	public string[] StoreProducts = { "SPRING BAT", "VAMPIRE BATSMAN", "BAT MAD UMPIRE", "JUMP TO SEMIFINAL", "SPEED BALL", "FIRE BALL", "BALL MAD UMPIRE" };
	public string[] StoreProductDetails = {
		"Every shot goes high and far",
		"Your batsman cannot be out",
		"The umpire turns down appeals against you",
		"Skip the group stage, straight to the semi-final",
		"Bowl at top speed",
		"A ball the batsman cannot play",
		"The umpire gives your appeals out"
	};
	public int[] StoreCoinsBuyValue = { 1000, 1500, 2000, 3000, 1000, 1500, 2000 };
	public STORE currentSelectedStore;
	public int InApp_CoinsPack_Index = -1;
	public bool Store_Batting_Tab = true;
	public bool Store_Bowling_Tab;
	public bool Store_Buy_Coins_Tab;
	public bool store_popup;
	public bool store_popup_success;
	public bool store_popup_Not_Succesfull;
	public bool store_popup_insufficient_coins;
	public bool isNetworkCheck;

	#endregion

	#region Spin to win

	// One of the spin-to-win choices, a uGUI button of the menu scene (isSelected: chosen by the player).
	public class SpinButton : MonoBehaviour
	{
		public bool isSelected;
		public int index;

		public void SelectSpin()
		{
			isSelected = true;
			SharedInstance.currentIndex = index;
			SharedInstance.resetOtherButtons(index);
		}
	}
	public SpinButton[] buttonList = new SpinButton[6];
	public int currentIndex;
	public int[] DeductCoins = { 100, 200, 300, 400, 500, 1000 };
	public bool isAllowContinue;

	#endregion

	#region Achievements

	// PlayerPrefs keys of the achievements (1 = unlocked), in the order of ACHIEVEMENTS and of the icons; batting first.
	public string[] AchievementIcons = {
		"BOUNDARY BLASTER", "SERIAL HITTER", "POWER HITTER", "THUNDER BLADE", "BALL BLASTER", "GOLDEN OVER BAT", "RAISE TO BAT",
		"QUICK HITTER", "RUN MACHINE", "MASTER BLASTER", "LITTLE MASTER", "BLADE MASTER", "GOD OF CRICKET",
		"RAISE TO BALL", "GOLDEN OVER BALL", "THE BOWL NATOR", "DOT KING", "THE DESOLATOR", "THE WRECKING BALL", "BATSMEN DILEMMA",
		"BATSMEN NIGHTMARE", "MASTER OF THE BALL", "WICKET SLAYER", "WICKET MASTER", "THE GOLDEN HAND", "HAT TRICK"
	};
	public string[] AchievementIconsDetail = {
		"Hit 3 fours in a match", "Hit 6 fours in a match", "Hit 3 sixes in a match", "Hit 6 sixes in a match",
		"Score 20 runs in an over", "Score 30 runs in an over", "Score 50 runs in 10 balls", "Score 50 runs in 20 balls",
		"Score 100 runs in 40 balls", "Score 100 runs in 25 balls", "Score 500 runs in a match", "Score 2000 runs in a match",
		"Unlock Thunder Blade, Raise To Bat, Master Blaster and Blade Master",
		"Bowl a maiden over", "Take a wicket in a maiden over", "Bowl 2 maiden overs in a row", "Bowl 3 maiden overs in a row",
		"Take 3 wickets in an over", "Take 4 wickets in an over", "Take 2 wickets in a row", "Take 3 wickets in a row",
		"Take 70 wickets in tournaments", "Take 100 wickets", "Take 200 wickets", "Take 500 wickets", "Take a hat-trick"
	};
	public bool Achievement_Batting_Tab = true;
	public Vector2 scrollPosition;
	public int scrollVelocity;
	public float timeTouchPhaseEnded;
	public int selected = -1;
	public int numRows;
	public Rect windowRect;
	public Rect touchZone;
	public Vector2 windowMargin = new Vector2(0f, 181f);
	public Vector2 listMargin = new Vector2(0f, 20f);
	public Vector2 rowSize = new Vector2(654f, 85f);

	#endregion

	#region Quick challenges

	public bool isPlayingQuickChallenges;
	public bool isShowQuickChallengesScreen;
	public bool isShowSubChallengesScreen_1;
	public bool isShowSubChallengesScreen_2;
	public bool isShowSubChallengesScreen_3;
	public bool isShowSubChallengesScreen_4;
	public int CurrentChallengeNo;
	public int CurrentQuickmatchSelected;
	public bool BackFromQuickChalange;
	public bool BackKeySubChalange;
	public bool isTrophyWin_Condition;
	public bool showppopupflag;
	public bool isQuickChallengeWin;
	public bool showStamp;
	public bool isCoinsAdded;
	public bool CallWinOnce;
	public bool QuickChallengesOnce = true;
	public int primaryCoins;
	public int secondary1Coins;
	public int secondary2Coins;
	public int ballsRemaining;
	public int challengerewardcoins;
	public int QC_Total_PowerUp;
	public int QC_Total_Star;
	public int TotalStar;
	public string[] QuickChallengeIconsDetail = { "BEGINNER", "PROFESSIONAL", "LEGENDARY", "WORLD CLASS" };
	// PlayerPrefs keys: 1 = the challenge was paid for.
	public string[] SubChallengeOneIcons = {
		"SubChallengeOne_1", "SubChallengeOne_2", "SubChallengeOne_3", "SubChallengeOne_4", "SubChallengeOne_5",
		"SubChallengeOne_6", "SubChallengeOne_7", "SubChallengeOne_8", "SubChallengeOne_9", "SubChallengeOne_10",
		"SubChallengeOne_11", "SubChallengeOne_12", "SubChallengeOne_13", "SubChallengeOne_14", "SubChallengeOne_15"
	};
	public string[] Subchallenge_1_ChallengeNo = { "1", "2", "3", "4", "5" };
	public string[] Subchallenge_1_Challenge_Obj_1 = { "Chase the target", "Chase the target", "Chase the target", "Chase the target", "Chase the target" };
	public string[] Subchallenge_1_Challenge_Obj_2 = { "Hit 2 fours", "Hit 4 fours", "Hit 5 fours", "A hat-trick of fours", "A hat-trick of sixes" };
	public string[] Subchallenge_1_Challenge_Obj_3 = { "Hit 2 sixes", "Hit 3 sixes", "Hit 3 sixes", "A 45 run partnership", "A 50 run partnership" };
	public string[] Subchallenge_2_ChallengeNo = { "1", "2", "3", "4", "5" };
	public string[] Subchallenge_2_Challenge_Obj_1 = { "Chase the target", "Chase the target", "Chase the target", "Chase the target", "Chase the target" };
	public string[] Subchallenge_2_Challenge_Obj_2 = { "A hat-trick of fours", "2 hat-tricks of fours", "2 hat-tricks of sixes", "A batsman scores 50", "Hit 10 fours" };
	public string[] Subchallenge_2_Challenge_Obj_3 = { "A hat-trick of sixes", "A 50 run partnership", "A batsman scores 50", "A 60 run partnership", "A batsman scores 50" };
	public string[] Subchallenge_3_ChallengeNo = { "1", "2", "3", "4", "5" };
	public string[] Subchallenge_3_Challenge_Obj_1 = { "Chase the target", "Chase the target", "Chase the target", "Chase the target", "Chase the target" };
	public string[] Subchallenge_3_Challenge_Obj_2 = { "3 hat-tricks of fours", "A hat-trick of fours", "Hit 10 sixes", "2 batsmen score 25", "Six sixes in an over" };
	public string[] Subchallenge_3_Challenge_Obj_3 = { "A batsman scores 50", "3 hat-tricks of sixes", "A batsman scores 50", "A batsman scores 50", "A 75 run partnership" };
	public string[] Subchallenge_4_ChallengeNo = { "1", "2", "3", "4", "5" };
	public string[] Subchallenge_4_Challenge_Obj_1 = { "Chase the target", "Chase the target", "Chase the target", "Chase the target", "Chase the target" };
	public string[] Subchallenge_4_Challenge_Obj_2 = { "2 batsmen score 25", "Six fours in an over", "A batsman scores 75", "Hit 8 fours", "A batsman scores 75" };
	public string[] Subchallenge_4_Challenge_Obj_3 = { "A batsman scores 50", "An 80 run partnership", "3 hat-tricks of sixes", "Hit 10 sixes", "An 80 run partnership" };

	#endregion

	#region Layout on 960 x 640

	public float y = 147f;	// top of the player lists
	public float y1 = 0f;	// group standings rows offset
	public float C = 0f;	// extra row spacing of the bowling scoreboard
	public float D = 0f;	// extra height of the bowler select header
	public float Offset;
	public float Offset_X = 0f;
	public float OffSetX = 0f;
	public float OffsetY = 30f;
	public float YOffset = 140f;
	public float YOffsetTournament = 0f;
	public float BatsMan_Selected_plate_y;
	public float Runner_Selected_plate_y;
	public float Bowler_Selected_plate_y;
	public Vector2 Free_Pos = new Vector2(560f, 505f);
	public Vector2 Label_Pos = new Vector2(160f, 522f);
	public Vector2 Next_Pos = new Vector2(847f, 572f);
	public Vector2 NamePos = new Vector2(180f, 515f);
	public Vector2 nameScale = new Vector2(300f, 30f);
	public Vector2 FBPos = new Vector2(760f, 572f);
	public Vector2 FBSize = new Vector2(180f, 60f);
	public Vector2 Pos = new Vector2(380f, 465f);
	public Vector2 Scale = new Vector2(200f, 40f);
	public Vector2 Pos_Size = new Vector2(514f, 534f);
	public Vector2 TRoPos = new Vector2(270f, 160f);
	public Vector2 TroSize = new Vector2(150f, 174f);
	public Vector2 nextmatchPos = new Vector2(365f, 425f);
	public Vector2 nextmatchSize = new Vector2(230f, 60f);

	#endregion

	#region Shared helpers

	// Starts again the play mode chosen before the saved-match popup (its "start new" answer).
	void LoadSelectedPlayMode()
	{
		if (PlayerPrefs.GetInt("QuickMatchSelected") == 1)
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM);
		}
		else if (PlayerPrefs.GetInt("TournamentSelected") == 1)
		{
			Tournament_PopUp_Flag = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM_TOUR);
		}
		else if (DataPrefix.Equals("H"))
		{
			setFunModeParameters();
		}
	}

	// A new weekly tournament match: batting only, its data under prefix "W".
	void LoadWeeklyTournament()
	{
		DataPrefix = "W";
		isFunMode = false;
		isPlayingTournament = false;
		isPlayingQuickChallenges = false;
		PlayerTeam = GetTeamInfo(playerTeamIndex);
		OpponentTeam = GetTeamInfo(opponentTeamIndex);
		PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 1);
		PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
		PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 0);
		PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", 1);
		PlayerPrefs.SetInt(DataPrefix + "GroundIndex", GroundIndex);
		PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlay", overs[OverIndex]);
		OverLimit = OversLimit[OverIndex];
		GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		LoadLevel("InGame");
		PlayerPrefs.SetInt("WisPlayingWeekly_TournamentSET", 1);	// after LoadLevel, whose save (SaveData) clears it
	}

	// The opponent list starts on another team than the player's.
	public void QM_SetDifferentTeam()
	{
		// the team panel is hidden outside the team select
		SwipeScrollableObjects_QM_Opponent opponentList = QM_TeamSelectPanel.GetComponentInChildren<SwipeScrollableObjects_QM_Opponent>(true);
		if (opponentList != null && opponentList.swipeCtrl != null && QM_OpponentTeamIndex == QM_PlayerTeamIndex)
		{
			opponentList.swipeCtrl.currentValue = SwipeScrollableObjects_QM_Opponent.currentSelectedOption = (QM_PlayerTeamIndex == 0) ? 1 : 0;
		}
	}

	public void WriteTimestamp(string key, DateTime time)
	{
		PlayerPrefs.SetString(key, time.ToBinary().ToString());
	}

	DateTime ReadTimestamp(string key)
	{
		return DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString(key, "0")));
	}

	public void setGameStateAfter(GAME_STATE state, float time)
	{
		StartCoroutine(GameStateAfter(state, time));
	}

	IEnumerator GameStateAfter(GAME_STATE state, float time)
	{
		yield return new WaitForSeconds(time);
		GameStates.SetCurrent_State_TO(state);
	}

	#endregion

	#region Screens

	// After the sound prompt: the legal agreement until accepted, then the daily bonus when due, then the menu.
	void SplashScreen()
	{
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_BG_LOADING);
		if (PlayerPrefs.GetInt("LegalAgreementAccepted") == 0)
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.LEGAL_AGREEMENT);
		}
		else
		{
			DailyBonusOrMainMenu();
		}
	}

	void DailyBonusOrMainMenu()
	{
		unbiasedTimerEndTimestamp = ReadTimestamp("unbiasedTimer");
		if (UnbiasedTime.Instance.Now() < unbiasedTimerEndTimestamp)
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			return;
		}
		if (PlayerPrefs.GetInt("BonusClaimed") == 1)
		{
			// the next day of the week's bonuses (DailyBonus sets -1 after the seventh)
			PlayerPrefs.SetInt("TempCurrentDate", PlayerPrefs.GetInt("TempCurrentDate") + 1);
			PlayerPrefs.SetInt("BonusClaimed", 0);
		}
		GameStates.SetCurrent_State_TO(GAME_STATE.DAILY_BONUS);
	}

	void LegalAgreementScreen()
	{
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.BG_TERMS);
		gui.DrawTexture(86, 128, 788, 367, IMAGE_TYPE.NEW_TEX_POPUP_COMMON_BG);
		gui.Label(230, 170, 500, 150, "Please read and accept the Terms and Conditions and the Privacy Policy to play.", 28, Color.white, TextAnchor.MiddleCenter);
		if (gui.Button(385, 320, 189, 55, IMAGE_TYPE.BTN_TERMS_NORMAL, IMAGE_TYPE.BTN_TERMS_ACTIVE))
		{
			Application.OpenURL("http://www.games.example/privacy-policy");
		}
		if (gui.Button(194, 400, 159, 80, IMAGE_TYPE.BTN_AGREE_NORMAL, IMAGE_TYPE.BTN_AGREE_ACTIVE))
		{
			PlayerPrefs.SetInt("LegalAgreementAccepted", 1);
			DailyBonusOrMainMenu();
		}
		if (gui.Button(608, 400, 159, 80, IMAGE_TYPE.BTN_DISAGREE_NORMAL, IMAGE_TYPE.BTN_DISAGREE_ACTIVE) || gui.isBackKeyPressed)
		{
			gui.isBackKeyPressed = false;
			isbackkey = false;
			Application.Quit();
		}
	}

	// The menu scene's achievements button (uGUI): nothing else opens the registered achievements screen.
	public void AchievementsButton()
	{
		GameStates.SetCurrent_State_TO(GAME_STATE.ACHIEVEMENTS);
	}

	void GPGSScreen()
	{
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
		gui.DrawTexture(86, 128, 788, 367, IMAGE_TYPE.NEW_TEX_POPUP_COMMON_BG);
		gui.DrawTexture(438, 150, 84, 85, IMAGE_TYPE.GPGS);
		if (GPGSManager.Instance.IsGPGSLoggedIn())
		{
			gui.Label(251, 250, 471, 50, "User :- " + GPGSManager.UserName, 30, Color.white, TextAnchor.MiddleCenter);
			gui.Label(251, 300, 471, 50, "Total Runs :- " + Total_Runs, 30, Color.white, TextAnchor.MiddleCenter);
		}
		else
		{
			gui.Label(251, 250, 471, 100, "Not signed in to Google Play Games", 30, Color.white, TextAnchor.MiddleCenter);
		}
		if (gui.Button(405, 380, 128, 64, IMAGE_TYPE.NEW_BTN_OK_NORMAL, IMAGE_TYPE.NEW_BTN_OK_ACTIVE) || gui.isBackKeyPressed)
		{
			gui.isBackKeyPressed = false;
			isbackkey = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
		}
	}

	void Facebook_Contest()
	{
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_FACEBOOK_BG);
		gui.DrawTexture(86, 128, 788, 367, IMAGE_TYPE.NEW_TEX_POPUP_COMMON_BG);
		gui.Label(230, 160, 500, 150, "Win with INDIA and post your score on Facebook to take part in the contest.", 28, Color.white, TextAnchor.MiddleCenter);
		if (gui.Button(290, 330, 180, 60, IMAGE_TYPE.facebook_Contest_Normal, IMAGE_TYPE.facebook_Contest_Active))
		{
			Application.OpenURL("https://cricket-contest.example/contest/team17.php");
		}
		if (gui.Button(490, 332, 189, 55, IMAGE_TYPE.TERMS_AND_CONDITIONS, IMAGE_TYPE.TERMS_AND_CONDITIONS_ACTIVE))
		{
			Application.OpenURL("https://cricket-contest.example/contest/terms.php");
		}
		if (gui.Button(19, 572, 96, 68, IMAGE_TYPE.BTN_BACK_ARROW_NORMAL, IMAGE_TYPE.BTN_BACK_ARROW_ACTIVE) || gui.isBackKeyPressed)
		{
			gui.isBackKeyPressed = false;
			isbackkey = false;
			GameStates.SetCurrent_State_TO(GameStates.previousState);
		}
	}

	#endregion
}
