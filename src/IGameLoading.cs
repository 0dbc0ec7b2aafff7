using UnityEngine;

// The loading indicator: SetLoader(true) shows it over the screens, SetLoader(false) hides it.
public class IGameLoading : MonoBehaviour
{
	public static IGameLoading _loadingmanager;

	bool isLoaderOn;

	void Awake()
	{
		_loadingmanager = this;
	}

	public void SetLoader(bool on)
	{
		isLoaderOn = on;
	}

	void OnGUI()
	{
		if (isLoaderOn)
		{
			GUI.depth = -100;
			GUIManager.SharedInstance.setGUIScale();
			GUIManager.SharedInstance.Label(0, 560, 960, 60, "Loading...", 30, Color.white, TextAnchor.MiddleCenter);
		}
	}
}
