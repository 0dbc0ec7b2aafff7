using UnityEngine;

/// <summary>
/// Lays the obj transforms out along x from the swipe control's smoothed value.
/// </summary>
public class SwipeScrollableObjects : MonoBehaviour
{
    public SwipeControl1 swipeCtrl;
    public Transform[] obj = new Transform[0];
    public float maxXPos = 115;
    public float minXPos;
    float xDist;
    float xDistFactor;
    float swipeSmoothFactor = 1;
    float rememberYPos;
    public static int currentSelectedOption;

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
            swipeCtrl = gameObject.AddComponent<SwipeControl1>();
        }
        swipeCtrl.skipAutoSetup = true; // skip auto setup
        swipeCtrl.clickEdgeToSwitch = false; // no edge switching allowed
        swipeCtrl.SetMouseRect(new Rect(0, 0, Screen.width, Screen.height)); // detection bounding box
        // Needs at least two objects. With one, maxValue is 0 and swipeSmoothFactor below becomes
        // infinite. With none, obj[0] throws.
        swipeCtrl.maxValue = obj.Length - 1; // number of content
        swipeCtrl.currentValue = swipeCtrl.maxValue;
        swipeCtrl.startValue = Mathf.RoundToInt(swipeCtrl.maxValue * 0.5f);
        swipeCtrl.partWidth = Screen.width / Mathf.Max(1, swipeCtrl.maxValue);
        swipeCtrl.Setup(); // setup

        swipeSmoothFactor = 1.0f / swipeCtrl.maxValue;
        // get the Y position
        rememberYPos = obj[0].position.y;
        // Overrides the currentValue that Setup ran with, which was maxValue.
        swipeCtrl.currentValue = 1;
    }

    void OnGUI()
    {
        currentSelectedOption = swipeCtrl.currentValue; // store it in public static
        // for all content move over x axis with delayed displacement via the swipeCtrl
        for (int i = 0; i < obj.Length; i++)
        {
            // Items are spaced xDist / maxValue apart and shifted so the item at index smoothValue
            // sits at minXPos. Example: min 0, max 115 and five objects give 28.75 spacing. Z is
            // -313 for that item and -314 for items one or more steps away.
            obj[i].position = new Vector3(
                minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist,
                obj[i].position.y,
                (-313) + -Mathf.Clamp(Mathf.Abs(i - swipeCtrl.smoothValue), 0, 1) * 1 // less importanct fly back
            );
        }

    }


}
