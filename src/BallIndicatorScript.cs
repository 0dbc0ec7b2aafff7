using UnityEngine;

/// <summary>
/// The bowler's screens before a delivery: where the ball pitches (the ball cursor, a tap on the pitch),
/// how fast (a tap on the running speed meter) and, for a spinner, which way it turns (a tap on the left
/// or right half). Each step moves the match on; after the last the match is at START_BOWLING.
/// When the player bats, the opponent's bowler makes the three choices himself.
/// </summary>
public class BallIndicatorScript : MonoBehaviour
{
	public static BallIndicatorScript SharedInstance;

	public bool ShowIndicator;

	public Vector2 BallCursor = new Vector2(480, 420);	// layout point on the pitch where the ball pitches
	public float BowlingSpeed;							// 0 (slowest) to 1 (fastest) of the bowler's pace
	public int SpinDirection;							// -1 turns left, 1 turns right

	public Rect PitchRect = new Rect(380, 220, 200, 340);	// the pitch on the screen
	public Rect SpeedMeterRect = new Rect(900, 150, 40, 300);

	private float speedMeterStartTime;

	GUIManager gui { get { return GUIManager.SharedInstance; } }

	void Awake()
	{
		SharedInstance = this;
	}

	private bool isTapped
	{
		get { return Application.isEditor ? Input.GetMouseButtonDown(0) : Input.GetMouseButtonUp(0); }
	}

	// the tap in layout coordinates (960 x 640, top left origin)
	private Vector2 tapPosition
	{
		get
		{
			return new Vector2(Input.mousePosition.x * 960f / Screen.width,
			                   (Screen.height - Input.mousePosition.y) * 640f / Screen.height);
		}
	}

	private float speedMeterLevel
	{
		get { return Mathf.PingPong(Time.time - speedMeterStartTime, 1f); }
	}

	public void setBallCursor()
	{
		if (InGamecontroller.SharedInstance.isPlayerBatting)
		{
			BallCursor = new Vector2(Random.Range(PitchRect.xMin, PitchRect.xMax), Random.Range(PitchRect.yMin, PitchRect.yMax));
			goToBowlingSpeed();
			return;
		}

		gui.Label(180, 150, 600, 40, "TAP ON THE PITCH WHERE THE BALL SHOULD PITCH", 24, Color.white, TextAnchor.MiddleCenter);
		if (isTapped && gui.Contains(PitchRect.x, PitchRect.y, PitchRect.width, PitchRect.height))
		{
			BallCursor = tapPosition;
			goToBowlingSpeed();
		}
	}

	public void setBowlingSpeed()
	{
		if (InGamecontroller.SharedInstance.isPlayerBatting)
		{
			BowlingSpeed = Random.Range(0f, 1f);
			goToSpinOrBowling();
			return;
		}

		gui.Label(180, 150, 600, 40, "TAP TO SET THE BOWLING SPEED", 24, Color.white, TextAnchor.MiddleCenter);
		if (isTapped)
		{
			BowlingSpeed = speedMeterLevel;
			goToSpinOrBowling();
		}
	}

	public void SetSpinDirection()
	{
		if (InGamecontroller.SharedInstance.isPlayerBatting)
		{
			SpinDirection = (Random.Range(0, 2) == 0) ? -1 : 1;
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
			return;
		}

		gui.Label(180, 150, 600, 40, "TAP LEFT OR RIGHT FOR THE SPIN", 24, Color.white, TextAnchor.MiddleCenter);
		if (isTapped)
		{
			SpinDirection = (tapPosition.x < 480f) ? -1 : 1;
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
		}
	}

	private void goToBowlingSpeed()
	{
		speedMeterStartTime = Time.time;
		InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SET_BOWLING_SPEED);
	}

	private void goToSpinOrBowling()
	{
		if (BowlerScript.SharedInstance.BowlerObject.BowlerBowlingType == BOWLER_TYPE.SPIN_BOWLER)
		{
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SET_SPIN_DIR);
		}
		else
		{
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
		}
	}

	// the ball cursor on the pitch, and the speed meter or spin arrows while the bowler picks them
	public void DisplayIndicator()
	{
		if (!ShowIndicator)
		{
			return;
		}
		gui.DrawTexture(BallCursor.x - 20, BallCursor.y - 20, 40, 40, IMAGE_TYPE.TEX_BALL_GLOW);

		if (InGamecontroller.SharedInstance.isPlayerBatting)
		{
			return;
		}
		if (InGamecontroller.SharedInstance.currentState == INGAME_STATES.SET_BOWLING_SPEED)
		{
			float level = SpeedMeterRect.height * speedMeterLevel;
			gui.DrawTexture(SpeedMeterRect.x, SpeedMeterRect.y, SpeedMeterRect.width, SpeedMeterRect.height, IMAGE_TYPE.TEX_BALL_INDICATOR_BG);
			gui.DrawTexture(SpeedMeterRect.x, SpeedMeterRect.yMax - level, SpeedMeterRect.width, level, IMAGE_TYPE.TEX_BALL_INDICATOR_LEVEL);
		}
		else if (InGamecontroller.SharedInstance.currentState == INGAME_STATES.SET_SPIN_DIR)
		{
			gui.DrawTexture(380, 200, 200, 60, IMAGE_TYPE.TEX_BALL_SPIN_ARROWS);
		}
	}
}
