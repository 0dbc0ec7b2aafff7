using UnityEngine;

/// <summary>
/// The ball. Its flight is played by the delivery scripts; the match reads whether it has reached the wicket keeper.
/// </summary>
public class BallScript : MonoBehaviour
{
	public static BallScript SharedInstance;

	public bool isBallAtWicketKeeper;

	void Awake()
	{
		SharedInstance = this;
	}
}
