using UnityEngine;

// The loading manager: its loader is the menu scene's loading objects (GUIManager.ActiveLoadingObjects).
public class IGameLoading : MonoBehaviour
{
	public static IGameLoading _loadingmanager;

	void Awake()
	{
		_loadingmanager = this;
	}

	public void SetLoader(bool on)
	{
		GUIManager.SharedInstance.ActiveLoadingObjects(on);
	}
}
