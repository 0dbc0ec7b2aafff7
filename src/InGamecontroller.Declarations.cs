using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The match's state, and the members InGamecontroller's screens and the delivery scripts call:
/// the start of a ground scene, the in-game state machine, innings and match end, the saved match.
/// </summary>
public partial class InGamecontroller : MonoBehaviour
{
	public static InGamecontroller SharedInstance;

	GUIManager gui { get { return GUIManager.SharedInstance; } }

	string DataPrefix { get { return GameManager.SharedInstance.DataPrefix; } }

	/********************** In game state: the screen UpdateState draws each frame **********/
	public INGAME_STATES currentState = INGAME_STATES.NONE;
	System.Action _currentState;

	/********************** Match set up **********/
	public int TotalOversToPlay;
	public int TargetRuns;
	public bool isBattingOnly;
	public bool isBowlingOnly;
	public bool isBattingBowling;
	public bool isPlayerBatting;
	public bool inningChange;

	/********************** Score, overs and extras **********/
	public int CurrentMatchRuns;
	public int WicketCount;
	public int NoOfOversDone;
	public int NoOfBallsThrown;
	public int goodBallCnt;
	public int OverExtras;
	public int TotalGameExtras;
	public float RunRate;
	public int RunsAtStartOfOver;
	public int MatchPartnerShip;
	public int CurrentCoinsEarned;
	public List<BALL_TYPE> BallsTypeList = new List<BALL_TYPE>();

	/********************** Hattricks and achievements (1 = a wicket, four or six on that ball) **********/
	public List<int> WicketSequenceList = new List<int>();
	public List<int> FourSequenceList = new List<int>();
	public List<int> SixSequenceList = new List<int>();
	public int HatrickCount;
	public int HatrickMaidenOvers;
	public int FourHatrickCount;
	public int SixHatrickCount;
	public int Temp4sHattrik;
	public int Temp6sHattrik;
	public int fourHitCount_serialHitter;
	public int fourHitCount_BoundaryBlaster;
	public int fourHitCount_SC_FIRST;
	public int sixHitCount_POWER_HITTER;
	public int sixHitCount_ThunderBlade;
	public int sixHitCount_SC_FIRST;
	public int THE_DESOLATOR_overWicketCount;
	public int THE_WRECKING_BALL_overWicketCount;
	public int TotalWicketCount;
	public int TournamentWicketCount;
	public int Achievement_RunsAtStartOfOver_20;
	public int Achievement_RunsAtStartOfOver_30;
	public bool Check_BALL_BLASTER = true;
	public bool Check_GOLDEN_OVER_BAT = true;
	public bool Check_RAISE_TO_BAT = true;
	public bool Check_QUICK_HITTER = true;
	public bool Check_RUN_MACHINE = true;
	public bool Check_MASTER_BLASTER = true;
	public bool Check_BATSMEN_DILEMMA = true;
	public bool Check_BATSMEN_NIGHTMARE = true;

	/********************** Toss **********/
	public bool playerWinToss;
	public bool opponentSelectToBat;
	public bool showPlayerSelectScreenAtStart;
	public bool m_isPopupActive;
	public int BatBallSelectionIndex;
	public GameObject TossUmpireObject;
	public GameObject TossPlayerCaptain;
	public GameObject TossOpponentCaptain;

	/********************** HUD, batting and bowling controls **********/
	public bool isDisplayHud;
	public bool isLaftShot;
	public bool isLaftButtonClicked;
	public bool showLaftButton;
	public bool showSideSelectionBtn = true;
	public bool isLeftSideBowler;
	public bool isEnableFieldingSelection = true;
	public bool isSelectPowerUp = true;
	public bool playSoundOnce;
	public bool takeRunDecision;
	public bool AIRunDecision;
	public bool readytoplayflag;
	public bool toggleRunButton;
	public int tempcountrun;
	public int waitforsometime;
	public int waittoChangeSide;
	public int waittoTap;
	public bool Once;
	public bool CoroutineCalled;
	public bool SelectBowlerScreenAlreadyShown;
	public bool showTapToContinueLabel;
	public bool stopCoroutine;
	public bool showRunRate;
	public bool moveDown;
	public float runRateOffset;
	public bool use_Power_SpringBat;
	public bool use_Power_VampireBatsMan;
	public bool use_Power_BatMadUmpire;
	public bool use_Power_FireBall;
	public bool use_Power_SpeedBall;
	public bool use_Power_BallMadUmpire;

	// short team names on the HUD score board, in GameManager.TEAMS order
	public string[] CountryNamesNEW = { "IND", "PAK", "AUS", "NZ", "ZIM", "SL", "SA", "WI", "ENG", "BAN" };

	// the field settings the bowling side picks on the HUD
	public string[] FieldingType = { "ATTACKING", "NORMAL", "DEFENSIVE" };
	public int FieldingIndex = 1;
	// the nine fielders' spots of each FieldingType (x across, z down the ground, the striker at the origin),
	// for a right handed batsman and then for a left handed one
	public Vector3[][] FieldingPositions = {
		FielderSpots(ATTACKING_FIELD, 1f), FielderSpots(ATTACKING_FIELD, -1f),
		FielderSpots(NORMAL_FIELD, 1f), FielderSpots(NORMAL_FIELD, -1f),
		FielderSpots(DEFENSIVE_FIELD, 1f), FielderSpots(DEFENSIVE_FIELD, -1f)
	};
	// angle from straight (degrees, off side positive) and distance of each fielder
	static readonly float[] ATTACKING_FIELD = { 135, 12, 110, 14, 90, 18, 60, 20, 20, 25, -20, 25, -60, 22, -100, 8, -160, 55 };
	static readonly float[] NORMAL_FIELD = { 135, 12, 90, 30, 55, 35, 20, 30, -20, 30, -60, 35, -95, 35, 150, 60, -155, 60 };
	static readonly float[] DEFENSIVE_FIELD = { 150, 65, 95, 65, 55, 65, 15, 65, -15, 65, -55, 65, -95, 65, -155, 65, 90, 30 };

	/********************** Third umpire **********/
	public bool isShowThirdUmpireDecision;
	public bool isThirdUmpireDecision_Out;
	public bool isThirdUmpireNoBall;
	public bool isStumpedOut;
	public bool isCaughtOut;
	public int decisionWaitTime;

	/********************** Tutorials **********/
	public bool showBattingtutorial;
	public bool showBowlingTutorial;
	public bool showFunModeTutorial;

	/********************** Fun mode (hit and score) **********/
	public bool isStartPlayingFunMode;
	public int no_FunBallsPlayed;
	public int no_oldFunBallPlayed;
	public int no_oldMatchRuns;
	public bool facebookpostflag;
	public Color fumModeColor = Color.yellow;

	/********************** Quick challenges **********/
	// target runs of the twenty sub challenges (five in each of the four challenges)
	public int[] SC_one_Target = { 20, 25, 30, 35, 40, 40, 45, 50, 55, 60, 60, 65, 70, 75, 80, 80, 85, 90, 95, 100 };
	public string[] ObjectiveTexts;
	public bool isObjectiveAchieved;
	public bool primaryObj;
	public bool secondaryObj1;
	public bool secondaryObj2;
	public int SC1_First_StarCounter;
	public int SC1_Second_StarCounter;
	public int SC1_Third_StarCounter;
	public int SC1_Four_StarCounter;
	public int SC1_Five_StarCounter;
	public int SC1_Six_StarCounter;
	public int SC1_Seven_StarCounter;
	public int SC1_Eight_StarCounter;
	public int SC1_Nine_StarCounter;
	public int SC1_Ten_StarCounter;
	public int SC1_Eleven_StarCounter;
	public int SC1_Tweleve_StarCounter;
	public int SC1_Thirteen_StarCounter;
	public int SC1_Fourteen_StarCounter;
	public int SC1_Fifteen_StarCounter;

	/********************** Side banner with the target (showPitch) and the target screen **********/
	public float PlateOffset1;
	public float PlateMovement1 = 330;
	public bool reverse1;
	public float StartTime;
	public float A;
	public float B;
	public Vector2 BlackPos = new Vector2(25, 0);
	public Vector2 BlackSize = new Vector2(342, 121);
	public Vector2 targetPos = new Vector2(130, 200);
	public Vector2 targetSize = new Vector2(700, 220);
	public Vector2 TargetScorePos = new Vector2(228, 426);
	public Vector2 TargetScoreSize = new Vector2(450, 35);

	/********************** Team materials of the players, fielders and runners (the scene's material assets) **********/
	public Material playerMaterial;
	public Material playerPropsMaterial;
	public Material PlayerhelmetPropsMaterial;
	public Material opponentMaterial;
	public Material opponentPropsMaterial;
	public Material OpponenthelmatePropsmaterial;
	public Material fielderMaterial;
	public Material FielderPropsMaterial;
	public Material RunnerMaterial;
	public Material RunnerPropsMaterial;
	public Material RunnerHelmateMaterial;
	public Material WicketkeeperHelmateMaterial;

	void Awake()
	{
		SharedInstance = this;
	}

	// the ground scene is loaded: set the match up and show its first screen
	void Start()
	{
		// the menu's loading objects go with the menu scene
		GUIManager.SharedInstance.ActiveLoadingObjects(false);
		if (GameManager.SharedInstance.isFunMode)
		{
			setFunTeamTextures();
		}
		else if (PlayerPrefs.GetInt("WisPlayingWeekly_TournamentSET") == 1)
		{
			setWeeklyTournamentTextures();
		}
		else
		{
			setTeamTextures();
		}

		if (GameManager.SharedInstance.isFunMode)
		{
			BatsmanScript.SharedInstance.setBatsManDetailsObject();
			GameManager.SharedInstance.BowlerIndex = 0;
			BowlerScript.SharedInstance.SetBowlerDetailsObject();
			setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
		}
		else if (GameManager.SharedInstance.IngameFlag)
		{
			// a saved match goes on where it was left
			setCurrentInGameStateTo(INGAME_STATES.BATSMAN_ENTERING_GROUND);
		}
		else
		{
			setCurrentInGameStateTo(INGAME_STATES.SHOW_ENTIRE_GROUND_VIEW);
		}
	}

	// the match's set up: play mode and overs as the menus saved them, or the saved match (GameManager.IngameFlag)
	void Init()
	{
		bool resume = GameManager.SharedInstance.IngameFlag;
		string set = resume ? "SET" : "";

		isBattingOnly = PlayerPrefs.GetInt(DataPrefix + "isBattingOnly" + set) == 1;
		isBowlingOnly = PlayerPrefs.GetInt(DataPrefix + "isBowlingOnly" + set) == 1;
		isBattingBowling = PlayerPrefs.GetInt(DataPrefix + "isBattingBowling" + set) == 1;
		isPlayerBatting = PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 1;
		TotalOversToPlay = PlayerPrefs.GetInt(DataPrefix + "TotalOversToPlay" + set);

		TotalWicketCount = PlayerPrefs.GetInt("TotalWicketCount");
		TournamentWicketCount = PlayerPrefs.GetInt("TournamentWicketCount");
		no_oldMatchRuns = PlayerPrefs.GetInt("no_oldMatchRuns");
		no_oldFunBallPlayed = PlayerPrefs.GetInt("no_oldFunBallPlayed");
		showBattingtutorial = PlayerPrefs.GetInt("showBattingtutorial") == 1;
		showBowlingTutorial = PlayerPrefs.GetInt("showBowlingTutorial") == 1;
		showFunModeTutorial = PlayerPrefs.GetInt("showFunModeTutorial") == 1;

		if (resume)
		{
			CurrentMatchRuns = PlayerPrefs.GetInt(DataPrefix + "CurrentMatchRunsSET");
			TargetRuns = PlayerPrefs.GetInt(DataPrefix + "TargetRunsSET");
			WicketCount = PlayerPrefs.GetInt(DataPrefix + "WicketCountSET");
			TotalGameExtras = PlayerPrefs.GetInt(DataPrefix + "TotalGameExtrasSET");
			NoOfOversDone = PlayerPrefs.GetInt(DataPrefix + "NoOfOversDoneSET");
			goodBallCnt = PlayerPrefs.GetInt(DataPrefix + "goodBallCntSET");
			NoOfBallsThrown = PlayerPrefs.GetInt(DataPrefix + "NoOfBallsThrownSET");
			OverExtras = PlayerPrefs.GetInt(DataPrefix + "OverExtrasSET");
			RunRate = PlayerPrefs.GetFloat(DataPrefix + "RunRateSET");
			inningChange = PlayerPrefs.GetInt(DataPrefix + "InningChange") == 1;
			BallsTypeList.Clear();
			for (int i = 0; i < PlayerPrefs.GetInt(DataPrefix + "BallsTypeList.Count"); i++)
			{
				BallsTypeList.Add((BALL_TYPE)PlayerPrefs.GetInt(DataPrefix + "BallsTypeList.ToString()" + i));
			}
			if (GameManager.SharedInstance.isFunMode)
			{
				CurrentMatchRuns = PlayerPrefs.GetInt("FunModeCurrentMatchRunsSET");
				no_FunBallsPlayed = PlayerPrefs.GetInt("no_FunBallsPlayedSET");
			}
		}
		else
		{
			if (GameManager.SharedInstance.isPlayingQuickChallenges)
			{
				TargetRuns = SC_one_Target[ChallengeIndex()];
			}
			else if (!GameManager.SharedInstance.isFunMode && (isBattingOnly || isBowlingOnly))
			{
				// the side that bats chases a target made from the overs and the difficulty
				TargetRuns = TotalOversToPlay * (6 + 2 * PlayerPrefs.GetInt("DifficultyIndex")) + Random.Range(1, TotalOversToPlay + 1);
			}
			PlayerPrefs.SetInt(DataPrefix + "CoinsAdded", 0);
			setOpeners();
		}
		RunsAtStartOfOver = CurrentMatchRuns;
		Achievement_RunsAtStartOfOver_20 = CurrentMatchRuns;
		Achievement_RunsAtStartOfOver_30 = CurrentMatchRuns;

		spawnFielders();
	}

	// a new innings: its openers are the first two of the batting side, its bowler is picked again
	void setOpeners()
	{
		GameManager.SharedInstance.BatsManIndex = 0;
		GameManager.SharedInstance.RunnerIndex = 1;
		GameManager.SharedInstance.selectBatsman = true;
	}

	/********************** In game states **********/

	public void setCurrentInGameStateTo(INGAME_STATES state)
	{
		currentState = state;
		switch (state)
		{
		case INGAME_STATES.SHOW_ENTIRE_GROUND_VIEW:
			isDisplayHud = false;
			_currentState = showEntireGroundView;
			break;
		case INGAME_STATES.TOSS_SCREEN:
			isDisplayHud = false;
			_currentState = TossScreen;
			break;
		case INGAME_STATES.TOSS_RESULT:
			_currentState = TossResult;
			break;
		case INGAME_STATES.TARGET_SCREEN:
			isDisplayHud = false;
			_currentState = TargetScreeen;
			break;
		case INGAME_STATES.START_BATSMAN_SELECT_SCREEN:
			isDisplayHud = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.START_BATSMAN_SELECT_SCREEN);
			if (isPlayerBatting)
			{
				_currentState = startBatsMenSelectScreen;
			}
			else
			{
				// the opponent's openers are picked on that screen at once: they walk in
				enterGround();
			}
			break;
		case INGAME_STATES.BATSMAN_ENTERING_GROUND:
			isDisplayHud = false;
			BatsmanScript.SharedInstance.setBatsManDetailsObject();
			enterGround();
			break;
		case INGAME_STATES.BATSMAN_SELECT_SCREEN:
			GameStates.SetCurrent_State_TO(GAME_STATE.BATSMAN_SELECT_SCREEN);
			_currentState = null;
			break;
		case INGAME_STATES.STORE_AND_ADD:
			GameStates.SetCurrent_State_TO(GAME_STATE.STORE_AND_AD);
			_currentState = null;
			break;
		case INGAME_STATES.SHOW_PITCH:
			isDisplayHud = true;
			waittoTap = 0;
			Once = false;
			_currentState = showPitch;
			break;
		case INGAME_STATES.SET_GAMEPLAY:
			_currentState = setGamePlay;
			break;
		case INGAME_STATES.SET_BALL_CURSOR:
			_currentState = setBallCursor;
			break;
		case INGAME_STATES.SET_BOWLING_SPEED:
			_currentState = setBowlingSpeed;
			break;
		case INGAME_STATES.SET_SPIN_DIR:
			_currentState = setSpinDirection;
			break;
		case INGAME_STATES.READY_TO_PLAY:
			_currentState = readyToPlay;
			break;
		case INGAME_STATES.START_BOWLING:
			_currentState = startBowling;
			break;
		case INGAME_STATES.BOWLER_RETURN_BACK:
			_currentState = bowlerReturnBack;
			break;
		case INGAME_STATES.THIRD_UMPIRE_DECISION:
			decisionWaitTime = 0;
			_currentState = ThirdUmpireDecision;
			break;
		case INGAME_STATES.SAVEDATA_GAMEMODE:
			_currentState = SaveData_GameModeState;
			break;
		case INGAME_STATES.SET_WEEKELY_TOURNAMENT:
			_currentState = SetWeekleyTournament;
			break;
		case INGAME_STATES.SET_FUN_MODE:
			// try again: a new innings of hit and score from the pitch view
			_currentState = SetFunMode;
			WicketCount = 0;
			NoOfOversDone = 0;
			goodBallCnt = 0;
			NoOfBallsThrown = 0;
			BallsTypeList.Clear();
			isStartPlayingFunMode = false;
			setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
			break;
		case INGAME_STATES.RESET_FUN_MODE:
			isDisplayHud = false;
			if (CurrentMatchRuns > no_oldMatchRuns)
			{
				no_oldMatchRuns = CurrentMatchRuns;
				no_oldFunBallPlayed = no_FunBallsPlayed;
				PlayerPrefs.SetInt("no_oldMatchRuns", no_oldMatchRuns);
				PlayerPrefs.SetInt("no_oldFunBallPlayed", no_oldFunBallPlayed);
			}
			_currentState = resetFunMode;
			break;
		case INGAME_STATES.INNING_END:
		case INGAME_STATES.MATCH_END:
			isDisplayHud = false;
			_currentState = null;
			break;
		default:
			// bowler select (GameManager's screen), umpire decision, animations, tutorials, NONE: nothing drawn here
			_currentState = null;
			break;
		}
	}

	public void setCurrentInGameStateAfter(INGAME_STATES state, float delay)
	{
		StartCoroutine(setCurrentInGameStateAfterDelay(state, delay));
	}

	IEnumerator setCurrentInGameStateAfterDelay(INGAME_STATES state, float delay)
	{
		yield return new WaitForSeconds(delay);
		setCurrentInGameStateTo(state);
	}

	// the batsmen walk in: continue on EnteringGroundState, or on by itself after a while
	void enterGround()
	{
		_currentState = EnteringGroundState;
		StartCoroutine(CallDelayForBatsman_EnterGround(5f));
	}

	void chekForTimeScale()
	{
		Time.timeScale = GameManager.SharedInstance.TimeScale;
	}

	/********************** Fielders **********/

	static Vector3[] FielderSpots(float[] field, float side)
	{
		Vector3[] spots = new Vector3[field.Length / 2];
		for (int i = 0; i < spots.Length; i++)
		{
			float angle = field[i * 2] * Mathf.Deg2Rad;
			spots[i] = new Vector3(side * field[i * 2 + 1] * Mathf.Sin(angle), 0, field[i * 2 + 1] * Mathf.Cos(angle));
		}
		return spots;
	}

	// puts the fielders (Fielder0 .. Fielder8) on the spots of the chosen field for the striker's hand
	public void spawnFielders()
	{
		bool leftHanded = BatsmanScript.SharedInstance != null && BatsmanScript.SharedInstance.batsManType == BATSMAN_TYPE.LEFT_HAND;
		Vector3[] spots = FieldingPositions[FieldingIndex * 2 + (leftHanded ? 1 : 0)];
		for (int i = 0; i < spots.Length; i++)
		{
			GameObject fielder = GameObject.Find("Fielder" + i);
			if (fielder == null)
			{
				fielder = new GameObject("Fielder" + i);
			}
			fielder.transform.position = spots[i];
		}
	}

	/********************** Innings and match end **********/

	// after an over (setOverDetails) or a ball: the innings or the match may be over
	public void CheckGameStatus()
	{
		if (currentState == INGAME_STATES.INNING_END || currentState == INGAME_STATES.MATCH_END)
		{
			return;
		}
		if (BallsTypeList.Count == 0)
		{
			// a new over starts
			Achievement_RunsAtStartOfOver_20 = CurrentMatchRuns;
			Achievement_RunsAtStartOfOver_30 = CurrentMatchRuns;
			THE_DESOLATOR_overWicketCount = 0;
			THE_WRECKING_BALL_overWicketCount = 0;
		}

		if (GameManager.SharedInstance.isFunMode)
		{
			// hit and score lasts till the batsman is out
			if (WicketCount > 0)
			{
				setCurrentInGameStateTo(INGAME_STATES.RESET_FUN_MODE);
			}
			return;
		}

		bool chasing = inningChange || isBattingOnly || isBowlingOnly;
		bool inningsOver = NoOfOversDone >= TotalOversToPlay || WicketCount >= 10;

		if (chasing && CurrentMatchRuns >= TargetRuns)
		{
			setMatchEnd(true, false);
		}
		else if (inningsOver && chasing)
		{
			setMatchEnd(false, CurrentMatchRuns == TargetRuns - 1);
		}
		else if (inningsOver)
		{
			StopAllCoroutines();
			GameManager.SharedInstance.stopAllCoroutine = true;
			GameManager.SharedInstance.StopAllCoroutines();
			GameStates.SetCurrent_State_TO(GAME_STATE.INNINGS_END);
			setCurrentInGameStateTo(INGAME_STATES.INNING_END);
		}
	}

	// the game decision screen reads the result from GameManager
	void setMatchEnd(bool battingSideWon, bool draw)
	{
		GameManager gm = GameManager.SharedInstance;

		gm.isMatchDraw = draw;
		gm.isPlayerTeamWin = !draw && battingSideWon == isPlayerBatting;
		gm.isPlayerBatting = isPlayerBatting;
		gm.isBattingOnly = isBattingOnly;
		gm.isBowlingOnly = isBowlingOnly;
		gm.isBattingBowling = isBattingBowling;
		gm.CurrentMatchRuns = CurrentMatchRuns;
		gm.TargetRuns = TargetRuns;
		gm.WicketCount = WicketCount;
		gm.m_MatchResultEvent = true;
		gm.IngameFlag = false;
		CalculateRequiredRunRate();

		CurrentCoinsEarned = 0;
		gm.CurrentCoinsEarned = 0;
		if (gm.isPlayingQuickChallenges)
		{
			isChallengesAchieved();
			Load_Star_For_Subchallenges();
			gm.isQuickChallengeWin = primaryObj;
			gm.QuickChallengesOnce = true;
			if (primaryObj)
			{
				unlockNextSubChallenge();
			}
		}
		else if (gm.isPlayerTeamWin)
		{
			// the coins of a win, by difficulty and run rate (as GameManager reports them)
			int[] coins = { 150, 175, 200, 250, 300, 350, 400, 450, 500 };
			int level = (RunRate <= 5f) ? 0 : ((RunRate <= 10f) ? 1 : 2);
			gm.updateTotalcoinsEarned(coins[PlayerPrefs.GetInt("DifficultyIndex") * 3 + level]);
		}

		StopAllCoroutines();
		gm.stopAllCoroutine = true;
		gm.StopAllCoroutines();
		GameStates.SetCurrent_State_TO(GAME_STATE.GAME_DECISION);
		setCurrentInGameStateTo(INGAME_STATES.MATCH_END);
	}

	// the innings end screen's continue: the other side bats and chases one run more than this innings
	public void SetInningEndVariables()
	{
		TargetRuns = CurrentMatchRuns + 1;
		inningChange = true;
		isPlayerBatting = !isPlayerBatting;
		PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", isPlayerBatting ? 1 : 0);

		CurrentMatchRuns = 0;
		WicketCount = 0;
		NoOfOversDone = 0;
		goodBallCnt = 0;
		NoOfBallsThrown = 0;
		OverExtras = 0;
		TotalGameExtras = 0;
		RunRate = 0;
		RunsAtStartOfOver = 0;
		Achievement_RunsAtStartOfOver_20 = 0;
		Achievement_RunsAtStartOfOver_30 = 0;
		MatchPartnerShip = 0;
		HatrickCount = 0;
		HatrickMaidenOvers = 0;
		BallsTypeList.Clear();
		WicketSequenceList.Clear();
		FourSequenceList.Clear();
		SixSequenceList.Clear();
		Once = false;
		SelectBowlerScreenAlreadyShown = false;
		showLaftButton = false;
		isLaftShot = false;
		GameManager.SharedInstance.OverChange = false;
		setOpeners();

		// the fielders and runners change sides
		fielderMaterial.mainTexture = isPlayerBatting ? opponentMaterial.mainTexture : playerMaterial.mainTexture;
		FielderPropsMaterial.mainTexture = isPlayerBatting ? opponentPropsMaterial.mainTexture : playerPropsMaterial.mainTexture;
		RunnerMaterial.mainTexture = isPlayerBatting ? playerMaterial.mainTexture : opponentMaterial.mainTexture;
		RunnerPropsMaterial.mainTexture = isPlayerBatting ? playerPropsMaterial.mainTexture : opponentPropsMaterial.mainTexture;

		GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		setCurrentInGameStateTo(INGAME_STATES.TARGET_SCREEN);
	}

	// runs still needed and balls left of the innings
	public void CalculateRequiredRunRate()
	{
		int ballsRemaining = TotalOversToPlay * 6 - (NoOfOversDone * 6 + goodBallCnt);
		if (ballsRemaining < 0)
		{
			ballsRemaining = 0;
		}
		PlayerPrefs.SetInt(DataPrefix + "runsRequireToWin", TargetRuns - CurrentMatchRuns);
		PlayerPrefs.SetInt(DataPrefix + "ballsRemaining", ballsRemaining);
		GameManager.SharedInstance.ballsRemaining = ballsRemaining;
	}

	/********************** The saved match (read back by Init and GameManager.GetData) **********/

	public void SaveIngameMatchPrefs()
	{
		PlayerPrefs.SetInt(DataPrefix + "isBattingOnlySET", isBattingOnly ? 1 : 0);
		PlayerPrefs.SetInt(DataPrefix + "isBowlingOnlySET", isBowlingOnly ? 1 : 0);
		PlayerPrefs.SetInt(DataPrefix + "isBattingBowlingSET", isBattingBowling ? 1 : 0);
		PlayerPrefs.SetInt(DataPrefix + "isPlayerBattingSET", isPlayerBatting ? 1 : 0);
		PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlaySET", TotalOversToPlay);
		PlayerPrefs.SetInt(DataPrefix + "CurrentMatchRunsSET", CurrentMatchRuns);
		PlayerPrefs.SetInt(DataPrefix + "TargetRunsSET", TargetRuns);
		PlayerPrefs.SetInt(DataPrefix + "WicketCountSET", WicketCount);
		PlayerPrefs.SetInt(DataPrefix + "TotalGameExtrasSET", TotalGameExtras);
		PlayerPrefs.SetInt(DataPrefix + "NoOfOversDoneSET", NoOfOversDone);
		PlayerPrefs.SetInt(DataPrefix + "goodBallCntSET", goodBallCnt);
		PlayerPrefs.SetInt(DataPrefix + "NoOfBallsThrownSET", NoOfBallsThrown);
		PlayerPrefs.SetInt(DataPrefix + "OverExtrasSET", OverExtras);
		PlayerPrefs.SetFloat(DataPrefix + "RunRateSET", RunRate);
		PlayerPrefs.SetInt(DataPrefix + "InningChange", inningChange ? 1 : 0);
		PlayerPrefs.SetInt(DataPrefix + "BallsTypeList.Count", BallsTypeList.Count);
		for (int i = 0; i < BallsTypeList.Count; i++)
		{
			PlayerPrefs.SetInt(DataPrefix + "BallsTypeList.ToString()" + i, (int)BallsTypeList[i]);
		}
		if (GameManager.SharedInstance.isFunMode)
		{
			PlayerPrefs.SetInt("isFunModeSET", 1);
			PlayerPrefs.SetInt("FunModeCurrentMatchRunsSET", CurrentMatchRuns);
			PlayerPrefs.SetInt("no_FunBallsPlayedSET", no_FunBallsPlayed);
		}
		if (GameManager.SharedInstance.isPlayingTournament)
		{
			PlayerPrefs.SetInt("isPlayingTournamentSET", 1);
		}
		PlayerPrefs.SetInt(DataPrefix + "isShowGameSaveDataPopup", 1);
		PlayerPrefs.Save();
	}

	/********************** Quick challenges **********/

	// the sub challenge played: 0 - 19, five in each challenge (as the target screen counts them)
	int ChallengeIndex()
	{
		switch (GameManager.SharedInstance.CurrentChallengeNo)
		{
		case 1: return 5 + SwipeScrollableObjects3.currentSelectedOption - 1;
		case 2: return 10 + SwipeScrollableObjects4.currentSelectedOption - 1;
		case 3: return 15 + SwipeScrollableObjects5.currentSelectedOption - 1;
		}
		return SwipeScrollableObjects2.currentSelectedOption;
	}

	// primary objective: the target; secondary objectives: the two of ObjectiveTexts; a star for each one met
	public void isChallengesAchieved()
	{
		int index = ChallengeIndex();
		int f4 = fourHitCount_SC_FIRST, f6 = sixHitCount_SC_FIRST;
		int h4 = FourHatrickCount, h6 = SixHatrickCount, p = MatchPartnerShip;
		int top = 0, second = 0;
		foreach (Player_Details player in GameManager.SharedInstance.PlayerTeam)
		{
			if (player.BatsmanRuns > top) { second = top; top = player.BatsmanRuns; }
			else if (player.BatsmanRuns > second) { second = player.BatsmanRuns; }
		}
		bool sixFoursInOver = FourSequenceList.FindAll(x => x == 1).Count >= 6;
		bool sixSixesInOver = SixSequenceList.FindAll(x => x == 1).Count >= 6;

		bool first = false, next = false;
		switch (index)
		{
		case 0: first = f4 >= 2; next = f6 >= 2; break;
		case 1: first = f4 >= 4; next = f6 >= 3; break;
		case 2: first = f4 >= 5; next = f6 >= 3; break;
		case 3: first = h4 >= 1; next = p >= 45; break;
		case 4: first = h6 >= 1; next = p >= 50; break;
		case 5: first = h4 >= 1; next = h6 >= 1; break;
		case 6: first = h4 >= 2; next = p >= 50; break;
		case 7: first = h6 >= 2; next = top >= 50; break;
		case 8: first = top >= 50; next = p >= 60; break;
		case 9: first = f4 >= 10; next = top >= 50; break;
		case 10: first = h4 >= 3; next = top >= 50; break;
		case 11: first = h4 >= 1; next = h6 >= 3; break;
		case 12: first = f6 >= 10; next = top >= 50; break;
		case 13: first = second >= 25; next = top >= 50; break;
		case 14: first = sixSixesInOver; next = p >= 75; break;
		case 15: first = second >= 25; next = top >= 50; break;
		case 16: first = sixFoursInOver; next = p >= 80; break;
		case 17: first = top >= 75; next = h6 >= 3; break;
		case 18: first = f4 >= 8; next = f6 >= 10; break;
		case 19: first = top >= 75; next = p >= 80; break;
		}
		primaryObj |= CurrentMatchRuns >= TargetRuns;
		secondaryObj1 |= first;
		secondaryObj2 |= next;

		PlayerPrefs.SetString("primaryObj", primaryObj ? "true" : "false");
		PlayerPrefs.SetString("secondaryObj1", secondaryObj1 ? "true" : "false");
		PlayerPrefs.SetString("secondaryObj2", secondaryObj2 ? "true" : "false");

		setStarCounter(SwipeScrollableObjects2.currentSelectedOption, (primaryObj ? 1 : 0) + (secondaryObj1 ? 1 : 0) + (secondaryObj2 ? 1 : 0));
	}

	void setStarCounter(int index, int stars)
	{
		switch (index)
		{
		case 0: SC1_First_StarCounter = stars; break;
		case 1: SC1_Second_StarCounter = stars; break;
		case 2: SC1_Third_StarCounter = stars; break;
		case 3: SC1_Four_StarCounter = stars; break;
		case 4: SC1_Five_StarCounter = stars; break;
		case 5: SC1_Six_StarCounter = stars; break;
		case 6: SC1_Seven_StarCounter = stars; break;
		case 7: SC1_Eight_StarCounter = stars; break;
		case 8: SC1_Nine_StarCounter = stars; break;
		case 9: SC1_Ten_StarCounter = stars; break;
		case 10: SC1_Eleven_StarCounter = stars; break;
		case 11: SC1_Tweleve_StarCounter = stars; break;
		case 12: SC1_Thirteen_StarCounter = stars; break;
		case 13: SC1_Fourteen_StarCounter = stars; break;
		case 14: SC1_Fifteen_StarCounter = stars; break;
		}
	}

	// a won sub challenge unlocks the next one of its challenge (the sub challenge screens read these keys)
	void unlockNextSubChallenge()
	{
		int position = ChallengeIndex() - 5 * GameManager.SharedInstance.CurrentChallengeNo;
		if (position >= 4)
		{
			return;
		}
		switch (GameManager.SharedInstance.CurrentChallengeNo)
		{
		case 0: PlayerPrefs.SetInt("Subchallenge_1_" + GameManager.SharedInstance.Subchallenge_1_ChallengeNo[position + 1], 1); break;
		case 1: PlayerPrefs.SetInt("Subchallenge_2_" + GameManager.SharedInstance.Subchallenge_2_ChallengeNo[position + 1], 1); break;
		case 2: PlayerPrefs.SetInt("Subchallenge_3_" + GameManager.SharedInstance.Subchallenge_3_ChallengeNo[position + 1], 1); break;
		case 3: PlayerPrefs.SetInt("Subchallenge_4_" + GameManager.SharedInstance.Subchallenge_4_ChallengeNo[position + 1], 1); break;
		}
	}
}
