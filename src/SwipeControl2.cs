using UnityEngine;

// The scroll control of the swipe lists (SwipeScrollableObjects*): a horizontal swipe inside its mouse rect moves
// currentValue one step (0..maxValue); smoothValue eases toward it each frame and places the list's items.
// SwipeControl1, 3, 4, 5, _QM_Player, _QM_Opponent and _Tour below are this control under the names the lists use.
public class SwipeControl2 : MonoBehaviour
{
	public static SwipeControl2 SharedInstance;

	public bool skipAutoSetup;	// the lists set themselves up (Setup)
	public bool clickEdgeToSwitch;	// the lists turn it off; a tap does not switch
	public int maxValue;
	public float partWidth;
	public int startValue;
	public float smoothValue;
	public int currentValue;

	Rect mouseRect = new Rect(0, 0, Screen.width, Screen.height);	// screen rect, top-left origin
	bool isSwiping;
	float swipeStartX;
	const float minSwipe = 80f;		// shorter moves are taps (as the lists count them)
	const float smoothSpeed = 10f;

	void Awake()
	{
		if (GetType() == typeof(SwipeControl2))
		{
			SharedInstance = this;
		}
	}

	public void SetMouseRect(Rect rect)
	{
		mouseRect = rect;
	}

	public void Setup()
	{
		if (partWidth <= 0 && maxValue > 0)
		{
			partWidth = mouseRect.width / maxValue;
		}
		currentValue = Mathf.Clamp(startValue, 0, maxValue);
		smoothValue = currentValue;
	}

	public void ResetValues()
	{
		currentValue = 0;
		smoothValue = 0;
		isSwiping = false;
	}

	void Update()
	{
		Vector3 mouse = Input.mousePosition;
		if (Input.GetMouseButtonDown(0) && mouseRect.Contains(new Vector2(mouse.x, Screen.height - mouse.y)))
		{
			isSwiping = true;
			swipeStartX = mouse.x;
		}
		if (isSwiping && Input.GetMouseButtonUp(0))
		{
			isSwiping = false;
			float distance = mouse.x - swipeStartX;
			if (Mathf.Abs(distance) > minSwipe)
			{
				// a swipe to the left brings the next item
				currentValue = Mathf.Clamp(currentValue + (distance < 0 ? 1 : -1), 0, maxValue);
			}
		}

		smoothValue = Mathf.Lerp(smoothValue, currentValue, Mathf.Clamp01(Time.deltaTime * smoothSpeed));
		if (Mathf.Abs(smoothValue - currentValue) < 0.001f)
		{
			smoothValue = currentValue;
		}
	}
}

public class SwipeControl1 : SwipeControl2 { }

public class SwipeControl3 : SwipeControl2 { }

public class SwipeControl4 : SwipeControl2 { }

public class SwipeControl5 : SwipeControl2
{
	public static new SwipeControl5 SharedInstance;

	void Awake()
	{
		SharedInstance = this;
	}
}

public class SwipeControl_QM_Player : SwipeControl2 { }

public class SwipeControl_QM_Opponent : SwipeControl2 { }

public class SwipeControl_Tour : SwipeControl5 { }
