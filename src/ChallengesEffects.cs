using UnityEngine;

// The challenge result's effect object (its win or lose stamp); GameManager shows it and reads whether the stamp is up.
public class ChallengesEffects : MonoBehaviour
{
	public static ChallengesEffects SharedInstance;

	public bool isshowStamp;

	void Awake()
	{
		SharedInstance = this;
	}
}
