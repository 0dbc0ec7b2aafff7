using UnityEngine;

// The match's banners: shown from DisplayBanner until DisplayBanner(BANNERS.NONE); InGamecontroller calls BannersGUI.
public class Banners : MonoBehaviour
{
	public static Banners SharedInstance;

	public bool showBanner;

	BANNERS currentBanner = BANNERS.NONE;

	GUIManager gui { get { return GUIManager.SharedInstance; } }

	void Awake()
	{
		SharedInstance = this;
	}

	public void DisplayBanner(BANNERS banner)
	{
		currentBanner = banner;
		showBanner = banner != BANNERS.NONE;
	}

	public void BannersGUI()
	{
		gui.setGUIScale();
		gui.Label(0, 90, 960, 60, currentBanner.ToString(), 30, Color.white, TextAnchor.MiddleCenter);
	}
}
