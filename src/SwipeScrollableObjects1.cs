/*
 * Draws a sideways-scrolling row of challenge cards with the shared GUIManager and turns a tap on
 * a card into a switch to that challenge's sub-challenge screen. Start sets up a SwipeControl2
 * with two positions. Each OnGUI call offsets every card by its smoothValue, so the row glides as
 * the swipe settles. A mouse press and release is measured in the same pass: over 80 pixels of
 * sideways travel marks the gesture as a scroll, and the card press that ends it then selects
 * nothing.
 */
using UnityEngine;

public class SwipeScrollableObjects1 : MonoBehaviour
{
    GUIManager gui { get { return GUIManager.SharedInstance; } }
    public SwipeControl2 swipeCtrl;
    public Transform[] obj = new Transform[0];
    public float maxXPos = 115;
    public float minXPos;
    public float xDist;
    public float xDistFactor;
    public float swipeSmoothFactor = 1;
    public float rememberYPos;
    public static int currentSelectedOption;
    public int A, B, C, D, tempA;

    [Header("------------QuickChallenege------------")]
    public int WhichChallengeIsSelected;
    /// <summary>
    /// Mouse x in screen pixels. PrevValue is where the press began, CurrentValue follows the
    /// pointer, and Difference is the gap between them at release.
    /// </summary>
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
        // If minXPos equals maxXPos, xDist is zero and this float division gives infinity rather
        // than throwing.
        xDistFactor = 1 / xDist;

        // setup swipe control
        if (!swipeCtrl) // if no SwipeControl assigned
        {
            // add the swipe control to this object
            // and overtake things
            swipeCtrl = gameObject.AddComponent<SwipeControl2>();
        }
        swipeCtrl.skipAutoSetup = true; // skip auto setup
        swipeCtrl.clickEdgeToSwitch = false; // no edge switching allowed
        swipeCtrl.SetMouseRect(new Rect(0, 0, Screen.width, Screen.height)); // detection bounding box
        // Two swipe positions, 0 and 1, however many cards obj holds. So partWidth below spans the
        // full screen width and swipeSmoothFactor becomes 1.
        swipeCtrl.maxValue = 1; // number of content
        swipeCtrl.currentValue = swipeCtrl.maxValue;
        swipeCtrl.startValue = Mathf.RoundToInt(swipeCtrl.maxValue * 0.5f);
        swipeCtrl.partWidth = Screen.width / swipeCtrl.maxValue;
        swipeCtrl.Setup(); // setup

        swipeSmoothFactor = 1.0f / swipeCtrl.maxValue;
        // get the Y position
        rememberYPos = obj[0].position.y;
        // current value should be 0
        swipeCtrl.currentValue = 0;
    }

    void OnGUI()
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
            // For example, a press at x=400 released at x=300 gives -100, which counts as a swipe
            // and blocks selection. Released at x=350 it gives -50, so the card press goes
            // through.
            if (Mathf.Abs(Difference) > 80)
            {
                Scrooling = true;
            }
            else
            {
                Scrooling = false;
            }
        }
        gui.setGUIScale();

        // for all content move over x axis with delayed displacement via the swipeCtrl
        for (int i = 0; i < obj.Length; i++)
        {
            // Card x is a base offset plus 30 times the scrolled position. With the default
            // maxXPos 115 and minXPos 0 the step is 115, so card 1 sits at 256 + 3450 = 3706 when
            // smoothValue is 0 and at 256 when it reaches 1.
            if (GameManager.SharedInstance.isShowQuickChallengesScreen && gui.Button(256 + (30 * (minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist)), 215, 262, 285, IMAGE_TYPE.BTN_CHALLENGE_POPUP_NORMAL, IMAGE_TYPE.BTN_CHALLENGE_POPUP_ACTIVE))
            {
                // These two steps run for any press on a card, before the scroll check.
                SwipeControl2.SharedInstance.ResetValues();
                GameObject.Find("QuickChallenges").transform.GetChild(0).gameObject.SetActive(false);

                if (!Scrooling)
                {
                    // Card index i picks the tier: CurrentQuickmatchSelected is i + 1, and each
                    // case sets the matching sub-challenge flag and game state. An index above 3
                    // has no case.
                    switch (i)
                    {
                        case 0:
                            RGAnalyticsManager.SendEvent("Challenge", "Beginner");
                            GameManager.SharedInstance.CurrentChallengeNo = i;
                            GameManager.SharedInstance.CurrentQuickmatchSelected = 1;
                            GameManager.SharedInstance.isShowQuickChallengesScreen = false;
                            GameManager.SharedInstance.isShowSubChallengesScreen_1 = true;
                            GameStates.SetCurrent_State_TO(GAME_STATE.SUB_CHALLANGES_ONE);
                            break;

                        case 1:
                            RGAnalyticsManager.SendEvent("Challenge", "Professional");
                            GameManager.SharedInstance.CurrentChallengeNo = i;
                            GameManager.SharedInstance.CurrentQuickmatchSelected = 2;
                            GameManager.SharedInstance.isShowQuickChallengesScreen = false;
                            GameManager.SharedInstance.isShowSubChallengesScreen_2 = true;
                            GameStates.SetCurrent_State_TO(GAME_STATE.SUB_CHALLANGES_TWO);
                            break;

                        case 2:
                            RGAnalyticsManager.SendEvent("Challenge", "WorldClass");
                            GameManager.SharedInstance.CurrentChallengeNo = i;
                            GameManager.SharedInstance.CurrentQuickmatchSelected = 3;
                            GameManager.SharedInstance.isShowQuickChallengesScreen = false;
                            GameManager.SharedInstance.isShowSubChallengesScreen_3 = true;
                            GameStates.SetCurrent_State_TO(GAME_STATE.SUB_CHALLANGES_THREE);
                            break;

                        case 3:
                            RGAnalyticsManager.SendEvent("Challenge", "Legendary");
                            GameManager.SharedInstance.CurrentChallengeNo = i;
                            GameManager.SharedInstance.CurrentQuickmatchSelected = 4;
                            GameManager.SharedInstance.isShowQuickChallengesScreen = false;
                            GameManager.SharedInstance.isShowSubChallengesScreen_4 = true;
                            GameStates.SetCurrent_State_TO(GAME_STATE.SUB_CHALLANGES_FOUR);
                            break;
                    }
                }
            }
            if (GameManager.SharedInstance.isShowQuickChallengesScreen)
            {
                // Title and trophy images are picked by adding i to the first enum member, so
                // those members must follow one another in declaration order.
                gui.DrawTexture(276 + (30 * (minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist)), 449, 210, 32, IMAGE_TYPE.TEX_CHALLENGE_SUBCHALLENGE_POPUP_TITLE_1 + i);
                gui.DrawTexture(290 + (30 * (minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist)), 224, 182, 211, IMAGE_TYPE.TEX_CHALLENGE_TROPHY_1 + i);
            }
        }

    }

}
