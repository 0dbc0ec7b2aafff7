using UnityEngine;

/// <summary>
/// The batting tutorial's hand: StartTutorial while it runs (the game stays paused), ActivateLoft while it points at the loft button.
/// </summary>
public class BatsManHandTutorial : MonoBehaviour
{
	public static BatsManHandTutorial Instance;

	public bool StartTutorial;
	public bool ActivateLoft;

	void Awake()
	{
		Instance = this;
	}
}
