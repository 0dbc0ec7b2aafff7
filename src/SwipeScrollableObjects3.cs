/*
 * Draws a horizontally scrolling row of challenge cards with immediate-mode GUI and starts the
 * chosen one. Start sets up a SwipeControl3 with two steps and seeds PlayerPrefs progress keys,
 * and OnEnable repeats the seeding on each enable. Each OnGUI pass runs SwipeManager first to
 * classify the latest mouse release, then draws every card's button, labels and lock overlay at an
 * x offset taken from swipeCtrl.smoothValue.
 */
using UnityEngine;

public class SwipeScrollableObjects3 : MonoBehaviour
{
    GUIManager gui { get { return GUIManager.SharedInstance; } }

    public SwipeControl3 swipeCtrl;
    public Transform[] obj = new Transform[0];
    float xDist, xDistFactor;
    public float minXPos, maxXPos = 115;
    float swipeSmoothFactor = 1;
    float rememberYPos;
    public static int currentSelectedOption;

	public float CurrentValue;
	public float PrevValue;
	public float Difference;
    bool Scrooling;


    void Awake()
    {
 
    }

	void Start()
	{


		xDist = maxXPos - minXPos;
		xDistFactor = 1.0f / xDist;

	    if (!swipeCtrl)
	    {
	        swipeCtrl = this.gameObject.AddComponent<SwipeControl3>();
	    }
	    swipeCtrl.skipAutoSetup = true;
	    swipeCtrl.clickEdgeToSwitch = false;
	    swipeCtrl.SetMouseRect(new Rect(0, 0, Screen.width, Screen.height));
	    swipeCtrl.maxValue = 2;
	    swipeCtrl.currentValue = swipeCtrl.maxValue;
		// With maxValue 2, startValue is RoundToInt(1) = 1 and partWidth is half the screen width;
		// all are assigned before Setup() is called, and currentValue is reset to 0 only after it.
		swipeCtrl.startValue = Mathf.RoundToInt(swipeCtrl.maxValue*0.5f);
	    swipeCtrl.partWidth = Screen.width/swipeCtrl.maxValue;
	    swipeCtrl.Setup();
	    swipeSmoothFactor = 1.0f/swipeCtrl.maxValue;

		rememberYPos = obj[0].position.y;
	    swipeCtrl.currentValue = 0;

        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run enters here: if
        // Subchallenge_1_5 is 1, Subchallenge_2_1 is set to 1, which makes a card keyed by
        // challenge 1 selectable; otherwise keys 1 to 5 are written 0, which OnGUI draws with the
        // lock overlay.
        if (PlayerPrefs.GetInt("Subchallenge_2_1") == 0)
        {
            if (PlayerPrefs.GetInt("Subchallenge_1_" + 5) == 1)
            {
                PlayerPrefs.SetInt("Subchallenge_2_" + 1, 1);
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    PlayerPrefs.SetInt("Subchallenge_2_" + (i+ 1), 0);
                }
            }
        }
	}

    void OnEnable()
    {
        if (PlayerPrefs.GetInt("Subchallenge_2_1") == 0)
        {
            if (PlayerPrefs.GetInt("Subchallenge_1_" + 5) == 1)
            {
                PlayerPrefs.SetInt("Subchallenge_2_" + 1, 1);
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    PlayerPrefs.SetInt("Subchallenge_2_" + (i+ 1), 0);
                }
            }
        }
    }

    void SwipeManager()
	{

		if (Input.GetMouseButtonDown(0))
		{
			CurrentValue = Input.mousePosition.x;
			PrevValue = CurrentValue;
		}
		if (Input.GetMouseButton(0))
		{
			CurrentValue = Input.mousePosition.x;
		}
		if (Input.GetMouseButtonUp(0))
		{
			CurrentValue = Input.mousePosition.x;
			Difference = CurrentValue - PrevValue;

			// Only the release decides: a press and release within 80 pixels sets the flag false
			// again, so the next tap can select.
			if (Mathf.Abs(Difference) > 80f)
			{
				Scrooling = true;
			}
			else
			{
				Scrooling = false;
			}
		}


	}

    void OnGUI()
    {
		SwipeManager ();
		gui.setGUIScale ();
			


	    for (int i = 0; i < obj.Length; i++)
	    {
	        // With minXPos 0 and maxXPos 115, xDist is 115 and swipeSmoothFactor 0.5, so card i
	        // sits at x = 365 + 1725*(i - smoothValue): card 1 is at 2090 for smoothValue 0 and at
	        // 365 for smoothValue 1.
	        if (GameManager.SharedInstance.isShowSubChallengesScreen_2 && gui.Button(365 + 30*(minXPos + i*(xDist*swipeSmoothFactor) - swipeCtrl.smoothValue*swipeSmoothFactor*xDist), 224f, 257, 310, IMAGE_TYPE.TEX_CHALLENGE_SUBCHALLENGE_POPUP_NORMAL, IMAGE_TYPE.TEX_CHALLENGE_SUBCHALLENGE_POPUP_ACTIVE, false,null,""))
	        {
				// A hit counts only if the card's key is 1 and the last release was not a drag;
				// currentSelectedOption is 1-based.
				if (PlayerPrefs.GetInt("Subchallenge_2_" + GameManager.SharedInstance.Subchallenge_2_ChallengeNo [i]) == 1 && !Scrooling) {

					currentSelectedOption = i + 1;

					RGAnalyticsManager.SendEvent("Challenge", "Professional", (i+1) + "", "");

					GameObject.Find ("SubChallanges2").transform.GetChild (0).gameObject.SetActive (false);
					// Clearing the flag mid-loop skips the buttons and labels of later cards in
					// this pass; the lock overlay below does not check it.
					GameManager.SharedInstance.isShowSubChallengesScreen_2 = false;
					GameStates.SetCurrent_State_TO (GAME_STATE.QUICK_CHALLANGES_LOAD);
					GUIManager.SharedInstance.ActiveLoadingObjects (true);
				}
	        }

            if(GameManager.SharedInstance.isShowSubChallengesScreen_2)
            {
                gui.Label(382 + 30*(minXPos + i*(xDist*swipeSmoothFactor) - swipeCtrl.smoothValue*swipeSmoothFactor*xDist), 240f, 20, 20, ""+GameManager.SharedInstance.Subchallenge_2_ChallengeNo[i], 15, Color.white, TextAnchor.MiddleCenter);
                gui.Label(420 + 30 * (minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist), 289, 150, 54, "" + GameManager.SharedInstance.Subchallenge_2_Challenge_Obj_1[i], 19, Color.white, TextAnchor.MiddleCenter);
                gui.Label(412 + 30 * (minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist), 360, 150, 54, "" + GameManager.SharedInstance.Subchallenge_2_Challenge_Obj_2[i],19, Color.white, TextAnchor.MiddleCenter);
                gui.Label(405 + 30 * (minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist), 452, 150, 90, "" + GameManager.SharedInstance.Subchallenge_2_Challenge_Obj_3[i], 19, Color.white, TextAnchor.MiddleCenter);
            }

            if (PlayerPrefs.GetInt("Subchallenge_2_" + GameManager.SharedInstance.Subchallenge_2_ChallengeNo[i]) == 0)
            {
                gui.DrawTexture(365 + 30 * (minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist), 234, 257, 290, IMAGE_TYPE.TEX_CHALLENGE_SUBCHALLENGE_POPUP_LOCK);
            }


	    }
    }
}
