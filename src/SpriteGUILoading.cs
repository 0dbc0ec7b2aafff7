/*
 * Plays a sprite-sheet animation through Unity's immediate-mode GUI. Start scales the whole sheet
 * so one cell fills the display rect. Update advances a timer while the static PlayAnimation flag
 * is set, and OnGUI draws the sheet shifted inside a clipping group so only the current cell
 * shows. The timer and frame index are static, so resetValue restarts every instance.
 */
using UnityEngine;

public class SpriteGUILoading: MonoBehaviour
{
	
	public Texture2D spriteTexture;
	public Rect DisplayCordSprite = new Rect(465, 500, 180, 180);	
	public static bool PlayAnimation = true;
	public int rowCount = 3;
	public int colCount = 3;
	public int framePerSeconds = 50;
	public int depthOfGUI = -100;	
	
	private int totalcell;
	private float width;
	private float height;
	
	private static int index;
	private static float waitTime;
	private static GameObject _instance_ani;
	
	private Vector2 size = new Vector2();
	private Vector2 offset = new Vector2();
	private Vector2 scaleFactor = new Vector2();
 	public Rect rect = new Rect(0f, 0f, 960f, 640f);

	// Use this for initialization
	void Start ()
	{
		resetValue();
		totalcell = rowCount * colCount;
        width = spriteTexture.width;
        height = spriteTexture.height;
		// This replaces whatever rect was set in the inspector before the scale is worked out.
		DisplayCordSprite = new Rect(360, 350, 255, 189);
		size = new Vector2 (width / colCount, height / rowCount);
		// For example, a 540x540 sheet in 3x3 gives 180x180 cells, so the scale is 255/180 ≈ 1.42
		// wide and 189/180 = 1.05 high.
		scaleFactor = new Vector2 (DisplayCordSprite.width / size.x, DisplayCordSprite.height / size.y);
        width *= scaleFactor.x;
		height *= scaleFactor.y;
		size.x *= scaleFactor.x;
		size.y *= scaleFactor.y;
	}
	
	void Update ()
	{
		if(PlayAnimation)
		{
        waitTime += Time.deltaTime;
        LoadingSpritePlay();
		}
	}
	
	void LoadingSpritePlay ()
	{
		// For example, at 0.5 s and 50 fps this gives 25 mod 9 = 7, which is column 1, row 2.
		index =  (int) ((waitTime) * framePerSeconds) % (rowCount * colCount);
		index = index % totalcell;  
		offset.x = ((index % colCount) * (-size.x));
		offset.y = ((index / colCount) * (-size.y));
	}
	
	void OnGUI()
	{
		GUI.depth = -50;
		// The layout is built for a 960x640 screen and scaled to the real one.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(Screen.width / 960f, Screen.height / 640f, 1f));		
		GUI.BeginGroup(DisplayCordSprite);
		GUI.DrawTexture(new Rect(offset.x, offset.y, width, height), spriteTexture);
		GUI.EndGroup();
	}
	
	public static void resetValue()
	{
		waitTime = index = 0;
	}
}
