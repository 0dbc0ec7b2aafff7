/*
 * Turns player input into a batting shot and a shot direction. The input can be a touch swipe, a
 * joystick, or an automatic choice. GetSwipe tracks the first touch and stores its start position
 * on Began. On Ended or Canceled, the angle of the swipe vector picks a BATSMAN_STATES value by
 * 30-degree sectors, mirrored for right-handed batsmen. The same calculations set the yaw of a
 * scene object found by name, and setLaftAngle sets that object's pitch. getSwipeDirection returns
 * the object's forward vector. Mode flags come from the GameManager, InGamecontroller and
 * BatsmanScript shared instances.
 */
using UnityEngine;

public class SwipeControl 
{
	protected Touch[] touches;
	protected Vector2 touchStartPos, touchEndPos;
	
	private Transform SwipeIndicator;
	public UMJDemo_Joystick joystick;
	private int shotAngleConstant;
	public LAFT_POWER laftPower;
	
		
	private float swipeDeadZone = 10f;
	
	public SwipeControl()
	{
		SetMultiTouchSupport(true);
		Initialize();
	}
	
	public SwipeControl(bool multiTouchSupport,UMJDemo_Joystick _joystick )
	{
		SetMultiTouchSupport(multiTouchSupport);
		Initialize();
		// In fun mode the joystick field is left unassigned here.
		if(!GameManager.SharedInstance.isFunMode)
			joystick = _joystick;
	}
	
	private void Initialize()
	{
		touchStartPos = Vector2.zero;
		touchEndPos   = Vector2.zero;
		shotAngleConstant = 30;
		// A scene object with this exact name must exist; if it is missing, Find returns null and
		// reading transform throws.
		SwipeIndicator = GameObject.Find("Swipe_Direction_Indicator").transform;
	}	
	
	public void SetMultiTouchSupport(bool b)
	{
		Input.multiTouchEnabled = b;
	}
	
	public bool GetMultiTouchSupport()
	{
		return Input.multiTouchEnabled;
	}
	
	public Touch[] GetTouches()
	{
		return touches;
	}
	
	public BATSMAN_STATES GetSwipe()
	{
			// Only the first touch is considered, and it is re-read on every call.
			touches = Input.touches;
		
			if(touches.Length > 0)
			{
	    		if(touches[0].phase == TouchPhase.Began)
				{
	    			StartSwipe(touches[0]);
	    		}
				
				if(IsTouchEnded())
				{
					// When the touch ends, time scale is reset to 1 before the shot is worked out.
					Time.timeScale = 1f;
					Debug.Log("Here 1");
					return GetSwipeType(touches[0]);
				}
			}
		return BATSMAN_STATES.NONE;
	}
	
	private void StartSwipe(Touch t)
	{
    	touchStartPos = t.position;
	}
	
	private void StartSwipe(Vector3 t)
	{
	    touchStartPos = t;
	}
	
	private bool IsTouchEnded()
	{
	    if(touches[0].phase == TouchPhase.Ended || touches[0].phase == TouchPhase.Canceled)
		{
	        return true;
	    }
	    return false;
	}
	
	private  BATSMAN_STATES GetSwipeType(Touch t)
	{
	    touchEndPos = t.position;
		Vector2 swipeDirection =  touchEndPos-touchStartPos;
		
		float dist = Vector2.Distance(touchStartPos, touchEndPos);
		BatsmanScript.SharedInstance.SwipeDistance = dist;
		
		float angle = Mathf.Atan2(swipeDirection.y,swipeDirection.x);
	    float fAngle = angle * Mathf.Rad2Deg;
	   
	    // Atan2 gives -180 to 180 degrees; ClampAngle moves negatives into 0 to 360, so a
	    // straight-down swipe gives -90, which becomes 270.
	    fAngle = ClampAngle(fAngle,0,360);
	    SwipeIndicator.rotation = (GameManager.SharedInstance.isBackview)? Quaternion.Euler(0, 270-fAngle, 0): Quaternion.Euler(0, 70-fAngle, 0);
		
		// For Laft Shot 
		if(InGamecontroller.SharedInstance.isLaftShot || InGamecontroller.SharedInstance.use_Power_SpringBat)
		{
			if(!InGamecontroller.SharedInstance.use_Power_VampireBatsMan)
				setLaftPower();
		}
		
		if(GameManager.SharedInstance.isBackview)
		{
			fAngle += 180;
			fAngle = ClampAngle(fAngle,0,360);
		}
		
		if(BatsmanScript.SharedInstance.batsManType == BATSMAN_TYPE.LH_BATSMAN)
		{
			// Left-handed batsmen use the truncated sector index, so 100° gives state 3.
			return (BATSMAN_STATES)(int)((fAngle)/shotAngleConstant);
		}
		else
		{
			fAngle = ClampAngle(fAngle+180,0,360);
			// Right-handed batsmen are mirrored: 100° becomes 280, then 12 - 9.33 - 1 = 1.67,
			// which truncates to 1.
			return (BATSMAN_STATES)(int)(12 - (fAngle)/shotAngleConstant - 1);
		}
	}
	
	/// <summary>
	/// This matches the touch overload except for left-handed batsmen, where CeilToInt rounds up,
	/// so 100° gives 4 instead of 3.
	/// </summary>
	private BATSMAN_STATES GetSwipeType(Vector3 t)
	{
		touchEndPos = t;
		Vector2 swipeDirection = touchEndPos - touchStartPos;
		
		float dist = Vector2.Distance(touchStartPos, touchEndPos);
		BatsmanScript.SharedInstance.SwipeDistance = dist;
		  
		float angle = Mathf.Atan2(swipeDirection.y,swipeDirection.x);
	    float fAngle = angle * Mathf.Rad2Deg;
	   
	    fAngle = ClampAngle(fAngle,0,360);
	    SwipeIndicator.rotation = (GameManager.SharedInstance.isBackview)? Quaternion.Euler(0, 270-fAngle, 0): Quaternion.Euler(0, 70-fAngle, 0);
		
		// For Laft Shot 
		if(InGamecontroller.SharedInstance.isLaftShot || InGamecontroller.SharedInstance.use_Power_SpringBat)
		{
			if(!InGamecontroller.SharedInstance.use_Power_VampireBatsMan)
				setLaftPower();
		}
		
		if(GameManager.SharedInstance.isBackview)
		{
			fAngle += 180;
			fAngle = ClampAngle(fAngle,0,360);
		}
		
		if(BatsmanScript.SharedInstance.batsManType == BATSMAN_TYPE.LH_BATSMAN)
		{
			int index = Mathf.CeilToInt((fAngle/shotAngleConstant));
			return (BATSMAN_STATES)index;
		}
		else
		{
			fAngle = ClampAngle(fAngle+180,0,360);
			return (BATSMAN_STATES)(int)(12 - (fAngle)/shotAngleConstant - 1);
		}	
	}
	
	public Vector3 getSwipeDirection()
	{
		if(!InGamecontroller.SharedInstance.isPlayerBatting)
		{
			setSwipeDirection();
			// When the player is not batting, loft chances depend on difficulty. Random.Range with
			// ints excludes the maximum, so <= 30 passes 31 of 100 values, and the other cases
			// pass 41 and 61.
			switch (PlayerPrefs.GetInt("DifficultyIndex")) 
			{
			case 0:
				if(Random.Range(0, 100) <= 30)
				{
					setLaftPower();
				}
				break;
			case 1:
				if(Random.Range(0, 100) <= 40)
				{
					setLaftPower();
				}
				break;
			case 2:
				if(Random.Range(0, 100) <= 60)
				{
					setLaftPower();
				}
				break;
			}
		}
		else 
		{
			// While batting, only fun and button modes set the yaw here; otherwise it keeps the
			// rotation from the swipe or the joystick.
			if(GameManager.SharedInstance.isFunMode || GameManager.SharedInstance.isButtonMode)
			{
				if (GameManager.SharedInstance.isFunMode) 
				{
					setButtonSwipeDirection();		
					if(Random.Range(0, 100) < 20)
						setLaftAngle(335f, 345f); // HIGH
					else
						setLaftAngle(355f, 380f); // LAFT
				}
				else // NORMAL MODE
				{
					setSwipeDirection();		
					if(InGamecontroller.SharedInstance.isLaftShot)
						setLaftPower();
				}
			}
		}

		if(InGamecontroller.SharedInstance.isPlayerBatting && !GameManager.SharedInstance.isFunMode)
		{
			// This can tilt the pitch a second time after the normal-mode branch, with a fresh
			// random angle.
			if(InGamecontroller.SharedInstance.isLaftShot ||BatsmanScript.SharedInstance.currentState == BATSMAN_STATES.SCOOP)
				setLaftPower();
		}
			
		
		// The forward vector combines the yaw set for the shot and any pitch from setLaftAngle.
		return SwipeIndicator.forward;
		
	}

	void joystickRotation(float RotateFactor_Y,float RotateFactor_X,float RotateStrength)
	{
		// Joystick x and y map to world x and z, so the yaw faces the stick direction.
		Vector3 lookDir = new Vector3(RotateFactor_X, 0, RotateFactor_Y); 
		Quaternion rotation = Quaternion.LookRotation(lookDir, Vector3.up);  
    	SwipeIndicator.rotation = rotation;         
	}
	
	
	public BATSMAN_STATES getJoyStickShot(int angleoffset,float minForceToHit)
	{
		joystickRotation(joystick.JSK_Direction.y,joystick.JSK_Direction.x,joystick.JSK_TouchForce);
		// Converts yaw into the swipe angle convention; for example, a yaw of 20 gives 60, which
		// is sector 2 for a left-handed batsman.
		float fAngle = 80 - SwipeIndicator.eulerAngles.y;
		fAngle = ClampAngle(fAngle,0,360);
		
		if(GameManager.SharedInstance.isBackview)
		{
			SwipeIndicator.rotation = Quaternion.Euler(0, 180+SwipeIndicator.eulerAngles.y, 0);// set y rotation again to make it look at center
		}

		if(InGamecontroller.SharedInstance.isLaftShot ||BatsmanScript.SharedInstance.currentState == BATSMAN_STATES.SCOOP || InGamecontroller.SharedInstance.use_Power_SpringBat)
		{
			if(!InGamecontroller.SharedInstance.use_Power_VampireBatsMan)
				setLaftPower();
		}
		
		if(GameManager.SharedInstance.isBackview)
		{
			fAngle -= 180;
			fAngle = ClampAngle(fAngle,0,360);
		}
		
		BATSMAN_STATES shotType = BATSMAN_STATES.NONE;
		if(BatsmanScript.SharedInstance.batsManType == BATSMAN_TYPE.LH_BATSMAN)
		{
			shotType = (BATSMAN_STATES)(int)((fAngle)/shotAngleConstant);
		}
		else
		{
			fAngle = ClampAngle(fAngle+180,0,360);
			shotType = (BATSMAN_STATES)(int)(12 - (fAngle)/shotAngleConstant - 1);
		}
			
		// Sector indices of 12 or more fall back to ON_DRIVE.
		if((int)shotType>=12) 
		{
			shotType = BATSMAN_STATES.ON_DRIVE;// default shot
		}
		// A touch force at or below the threshold always gives SKIP_SHOT.
		shotType = joystick.JSK_TouchForce>minForceToHit?shotType:BATSMAN_STATES.SKIP_SHOT;
		return shotType;
	}

	public void setButtonSwipeDirection()
	{	
		float rotationAngle = BatsmanScript.SharedInstance.CurrenShotDirection * shotAngleConstant;
		float tempNextAngle = rotationAngle + shotAngleConstant;
		// Picks a random yaw inside the chosen 30-degree sector; fun mode then clamps the result
		// to between 140 and 220.
		float ballAngle = Random.Range(rotationAngle, tempNextAngle);
		
		if(ballAngle < 0) 
			ballAngle = ballAngle + 360;    // Angle Value Should be Always Positive.
		
		SwipeIndicator.rotation = Quaternion.Euler(0, (GameManager.SharedInstance.isFunMode)? ClampAngle(270-ballAngle,140,220): 90-ballAngle, 0);
	}
	
	public void setSwipeDirection()
	{
		float rotationAngle = 0;
		// Bounce and bye states map to fixed sectors; any other state uses its enum value as the
		// sector index, so PULL_BOUNCE draws from 390 to 420.
		switch (BatsmanScript.SharedInstance.currentState) 
		{
		case BATSMAN_STATES.LEG_GLANCE_BOUNCE:
		case BATSMAN_STATES.BYE_AREA:
			rotationAngle = 1 * shotAngleConstant;
			break;
		case BATSMAN_STATES.HOOK_BOUNCE:
			rotationAngle = 0 * shotAngleConstant;
			break;
		case BATSMAN_STATES.PULL_BOUNCE:
			rotationAngle = 13 * shotAngleConstant;
			break;
		case BATSMAN_STATES.SQUARE_CUT_BOUNCE:
			rotationAngle = 5 * shotAngleConstant;
			break;
		case BATSMAN_STATES.LATE_CUT_BOUNCE:
		case BATSMAN_STATES.UPPER_CUT:
			rotationAngle = 4 * shotAngleConstant;
			break;
		default:
			rotationAngle = (int)BatsmanScript.SharedInstance.currentState * shotAngleConstant;
			break;
		}
		
		float tempNextAngle = rotationAngle + shotAngleConstant;
		float angle = Random.Range(rotationAngle, tempNextAngle);
		
		if(angle < 0) 
			angle = angle + 360;    // Angle Value Should be Always Positive.
		
		if(BatsmanScript.SharedInstance.batsManType == BATSMAN_TYPE.LH_BATSMAN) {
			// Left-handed batsmen add 270, while right-handed batsmen use 70 minus the angle.
			angle +=270;
			SwipeIndicator.rotation = Quaternion.Euler(0, angle, 0);
		}
		else
			SwipeIndicator.rotation = Quaternion.Euler(0, 70-angle, 0);	
	}
	
	private void setLaftPower()
	{
		// Under Unity's Euler convention, pitch values below 360 tilt forward upward, so HIGH
		// gives the steepest lift and LOW is nearly level.
		switch (laftPower) 
		{
		case LAFT_POWER.HIGH:
			if(BatsmanScript.SharedInstance.currentState == BATSMAN_STATES.SCOOP)
				setLaftAngle(310,320);
			else
				setLaftAngle(330,335);
			break;
		case LAFT_POWER.MEDIUM:
			setLaftAngle(338,350);
			break;
		case LAFT_POWER.LOW:
			setLaftAngle(350,355);
			break;
		default:
			break;
		}
	}
	
	public void setLaftAngle(float Min, float Max)     // Power
	{
		float min = Min;
		float max = Max;
		
		// When the player is not batting, the caller's range is ignored; for example, difficulty 0
		// takes the 345 to 360 range on 41 of 100 rolls and 355 to 380 otherwise.
		if(!InGamecontroller.SharedInstance.isPlayerBatting)  
		{
			int hitToss = 80;
			switch (PlayerPrefs.GetInt("DifficultyIndex")) 
			{
			case 0:
				hitToss = 40;
				break;
			case 1:
				hitToss = 60;
				break;
			case 2:
				hitToss = 80;
				break;
			}
			
			if(Random.Range(0,100) <= hitToss)
			{
				min = 345f;
				max = 360f;
			}
			else
			{
				min = 355f;
				max = 380f;
			}
		}	
		
		// SpringBat fixes the pitch at 340, and VampireBatsMan overrides both with 322; the yaw is
		// kept and roll is zeroed.
		float angle = ( InGamecontroller.SharedInstance.use_Power_SpringBat)? 340.0f: Random.Range(min, max);
		if( InGamecontroller.SharedInstance.use_Power_VampireBatsMan)
		{
			angle = 322.0f;
		}
		SwipeIndicator.rotation = Quaternion.Euler(angle, SwipeIndicator.rotation.eulerAngles.y, 0);	
	}
	
	public float ClampAngle(float angle, float min, float max)
	{
	    // Wraps by one turn only and then clamps, so -90 gives 270, 725 gives 365 and then 360,
	    // and 340 clamped to 140 to 220 gives 220.
	    if (angle < 0) 
		    angle += 360;
    
	    if (angle > 360) 
		    angle -= 360;
    
	    return Mathf.Clamp (angle, min, max);
	}
}
