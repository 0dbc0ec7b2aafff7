using UnityEngine;

/// <summary>
/// The toss: once the toss screen moves on to its result the coin falls for the player or the opponent.
/// The player who won it picks batting or bowling here (ShowPlayerTossSelectionScreen); when the opponent
/// won, InGamecontroller.OpponentTossResult makes its choice and this shows it.
/// </summary>
public class TossManagerForNewUI : MonoBehaviour
{
	public static TossManagerForNewUI Instance;

	public bool ShowPlayerTossSelectionScreen;
	public bool OpponentSelectbatting;
	public bool OpponentSelectBowling;

	private bool isTossDone;

	GUIManager gui { get { return GUIManager.SharedInstance; } }

	void Awake()
	{
		Instance = this;
	}

	void Update()
	{
		if (!isTossDone && InGamecontroller.SharedInstance != null && InGamecontroller.SharedInstance.currentState == INGAME_STATES.TOSS_RESULT)
		{
			isTossDone = true;
			if (Random.Range(0, 2) == 0)
			{
				InGamecontroller.SharedInstance.playerWinToss = true;
			}
			else
			{
				InGamecontroller.SharedInstance.OpponentTossResult();
			}
		}
	}

	void OnGUI()
	{
		if (GameStates.currentState != GAME_STATE.INGAME || InGamecontroller.SharedInstance == null
		    || InGamecontroller.SharedInstance.currentState != INGAME_STATES.TOSS_RESULT)
		{
			return;
		}
		gui.setGUIScale();

		if (ShowPlayerTossSelectionScreen)
		{
			if (gui.Button(250, 280, 222, 70, IMAGE_TYPE.BTN_TOSS_NEW_BATTING_NORMAL, IMAGE_TYPE.BTN_TOSS_NEW_BATTING_ACTIVE))
			{
				ShowPlayerTossSelectionScreen = false;
				InGamecontroller.SharedInstance.PlayerSelectbatting();
			}
			else if (gui.Button(488, 280, 222, 70, IMAGE_TYPE.BTN_TOSS_NEW_BOWLING_NORMAL, IMAGE_TYPE.BTN_TOSS_NEW_BOWLING_ACTIVE))
			{
				ShowPlayerTossSelectionScreen = false;
				InGamecontroller.SharedInstance.PlayerSelectBowling();
			}
		}
		else if (OpponentSelectbatting)
		{
			gui.DrawTexture(395, 220, 180, 180, IMAGE_TYPE.TEX_TOSS_OPPONENT_BAT);
			gui.Label(385, 410, 200, 40, "BATTING", 28, Color.white, TextAnchor.MiddleCenter);
		}
		else if (OpponentSelectBowling)
		{
			gui.DrawTexture(395, 220, 180, 180, IMAGE_TYPE.TEX_TOSS_OPPONENT_BALL);
			gui.Label(385, 410, 200, 40, "BOWLING", 28, Color.white, TextAnchor.MiddleCenter);
		}
	}
}
