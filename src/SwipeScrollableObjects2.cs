/*
 * Shows a swipeable row of beginner sub-challenge cards, each with its number and three objective
 * texts taken from GameManager arrays, and starts loading the one the player taps. Unlock state
 * lives in PlayerPrefs under "Subchallenge_1_" plus the challenge number: 1 means playable, and a
 * missing key reads as 0, which draws a lock over the card. Start sets up SwipeControl3 with three
 * positions and unlocks the first entry. Each OnGUI call runs SwipeManager first, so the card
 * buttons ignore a press that ends a drag of over 80 pixels.
 */
using UnityEngine;

public class SwipeScrollableObjects2 : MonoBehaviour
{
    GUIManager gui { get { return GUIManager.SharedInstance; } }
    public SwipeControl3 swipeCtrl;
    public Transform[] obj = new Transform[0];
    public float maxXPos = 115;
    public float minXPos;
    float xDist;
    float xDistFactor;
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
        // calculate some vars
        xDist = maxXPos - minXPos;
        xDistFactor = 1 / xDist;

        // setup swipe control
        if (!swipeCtrl) // if no SwipeControl assigned
        {
            // add the swipe control to this object
            // and overtake things
            swipeCtrl = gameObject.AddComponent<SwipeControl3>();
        }
        swipeCtrl.skipAutoSetup = true; // skip auto setup
        swipeCtrl.clickEdgeToSwitch = false; // no edge switching allowed
        swipeCtrl.SetMouseRect(new Rect(0, 0, Screen.width, Screen.height)); // detection bounding box
        // Three swipe positions, 0 to 2, so swipeSmoothFactor is 0.5 and cards sit half of xDist
        // apart. With the default maxXPos 115 and minXPos 0 that is 57.5, or 1725 GUI pixels after
        // the 30 times scaling in OnGUI.
        swipeCtrl.maxValue = 2; // number of content
        swipeCtrl.currentValue = swipeCtrl.maxValue;
        swipeCtrl.startValue = Mathf.RoundToInt(swipeCtrl.maxValue * 0.5f);
        swipeCtrl.partWidth = Screen.width / swipeCtrl.maxValue;
        swipeCtrl.Setup(); // setup

        swipeSmoothFactor = 1.0f / swipeCtrl.maxValue;
        // get the Y position
        rememberYPos = obj[0].position.y;
        // current value should be 0
        swipeCtrl.currentValue = 0;
        // The first listed sub-challenge is set to 1 on each Start, so its card shows no lock in
        // the first OnGUI pass.
        PlayerPrefs.SetInt("Subchallenge_1_" + GameManager.SharedInstance.Subchallenge_1_ChallengeNo[0], 1);  //default for 0
    }
    void SwipeManager()
    {
        // Same swipe test as the quick-challenge row: over 80 pixels of travel between press and
        // release sets Scrooling, which blocks selection on that release.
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
            if (Mathf.Abs(Difference) > 80)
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
        // Swipe state is updated before the buttons are checked, so a release is classed as a
        // swipe or a tap in the same pass that handles the card press.
        SwipeManager();
        gui.setGUIScale();

        // for all content move over x axis with delayed displacement via the swipeCtrl
        for (int i = 0; i < obj.Length; i++)
        {
            if (GameManager.SharedInstance.isShowSubChallengesScreen_1 && gui.Button(365 + (30 * (minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist)), 224, 257, 310, IMAGE_TYPE.TEX_CHALLENGE_SUBCHALLENGE_POPUP_NORMAL, IMAGE_TYPE.TEX_CHALLENGE_SUBCHALLENGE_POPUP_ACTIVE))
            {
                // Only cards whose stored value is 1 react. The Subchallenge arrays need at least
                // obj.Length entries, or indexing throws.
                if (PlayerPrefs.GetInt("Subchallenge_1_" + GameManager.SharedInstance.Subchallenge_1_ChallengeNo[i]) == 1)
                {
                    if (!Scrooling)
                    {

                        // The static currentSelectedOption carries the chosen card index out of
                        // this component once the state changes to loading.
                        currentSelectedOption = i;
                        RGAnalyticsManager.SendEvent("Challenge", "Beginner", i + "");
                        GameObject.Find("SubChallanges1").transform.GetChild(0).gameObject.SetActive(false);
                        GameManager.SharedInstance.isShowSubChallengesScreen_1 = false;
                        GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES_LOAD);
                        GUIManager.SharedInstance.ActiveLoadingObjects(true);


                    }
                }
            }
            if (GameManager.SharedInstance.isShowSubChallengesScreen_1)
            {
                {
                    gui.Label(382 + (30 * (minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist)), 240, 20, 20, "" + (GameManager.SharedInstance.Subchallenge_1_ChallengeNo[i]), 15, Color.white, TextAnchor.MiddleCenter);
                    gui.Label(420 + (30 * (minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist)), 289, 150, 54, "" + (GameManager.SharedInstance.Subchallenge_1_Challenge_Obj_1[i]), 19, Color.white, TextAnchor.MiddleCenter);
                    gui.Label(412 + (30 * (minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist)), 360, 150, 54, "" + (GameManager.SharedInstance.Subchallenge_1_Challenge_Obj_2[i]), 19, Color.white, TextAnchor.MiddleCenter);
                    gui.Label(405 + (30 * (minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist)), 452, 150, 90, "" + (GameManager.SharedInstance.Subchallenge_1_Challenge_Obj_3[i]), 19, Color.white, TextAnchor.MiddleCenter);
                }
            }
            // The lock overlay is drawn whether or not isShowSubChallengesScreen_1 is set, for
            // every card whose key is 0 or unset.
            if (PlayerPrefs.GetInt("Subchallenge_1_" + GameManager.SharedInstance.Subchallenge_1_ChallengeNo[i]) == 0)
            {
                gui.DrawTexture(365 + (30 * (minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist)), 234, 257, 290, IMAGE_TYPE.TEX_CHALLENGE_SUBCHALLENGE_POPUP_LOCK);
            }
        }

    }

}
