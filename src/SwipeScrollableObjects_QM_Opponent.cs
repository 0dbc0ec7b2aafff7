/*
 * Moves each obj transform along x to follow a SwipeControl_QM_Opponent, keeping y and setting z
 * from its distance to the control's smoothValue. Start sets maxValue to obj.Length - 1 and resets
 * currentValue to 0 after Setup; OnGUI copies currentValue into the static currentSelectedOption
 * before positioning.
 */
using UnityEngine;

public class SwipeScrollableObjects_QM_Opponent : MonoBehaviour
{

    public SwipeControl_QM_Opponent swipeCtrl;
    public Transform[] obj = new Transform[0];
    float xDist, xDistFactor;
    public float minXPos, maxXPos = 115;
    float swipeSmoothFactor = 1;
    float rememberYPos;
    public static int currentSelectedOption;
    

    void Awake()
    {
 
    }

	void Start()
	{
		
		xDist = maxXPos - minXPos;
		xDistFactor = 1.0f / xDist;
		
	    if (!swipeCtrl)
	    {
	        swipeCtrl = this.gameObject.AddComponent<SwipeControl_QM_Opponent>();
	    }
	    swipeCtrl.skipAutoSetup = true;
	    swipeCtrl.clickEdgeToSwitch = false;
	    swipeCtrl.SetMouseRect(new Rect(0, 0, Screen.width, Screen.height));
	    swipeCtrl.maxValue = obj.Length - 1;
	    swipeCtrl.currentValue = swipeCtrl.maxValue;
	    swipeCtrl.startValue = Mathf.RoundToInt(swipeCtrl.maxValue * 0.5f);
	    // Mathf.Max keeps the divisor at 1 when obj has one entry and maxValue is 0; obj must not
	    // be empty, since obj[0] is read below.
	    swipeCtrl.partWidth = Screen.width/Mathf.Max(1, swipeCtrl.maxValue);
	    swipeCtrl.Setup();
	    swipeSmoothFactor = 1.0f/swipeCtrl.maxValue;

		rememberYPos = obj[0].position.y;
	    swipeCtrl.currentValue = 0;


	}

    void OnGUI()
    {
        currentSelectedOption = swipeCtrl.currentValue;
        for (int i = 0; i < obj.Length; i++)
        {
			obj [i].transform.position = new Vector3(minXPos + i*(xDist*swipeSmoothFactor) - (swipeCtrl.smoothValue*swipeSmoothFactor)*xDist, 
				obj [i].transform.position.y, 
				-313 + -Mathf.Clamp01 (Mathf.Abs (i  - swipeCtrl.smoothValue)));

        }
    }
}
