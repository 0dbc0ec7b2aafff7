using UnityEngine;

// Which challenges of the four sub-challenge lists are open: PlayerPrefs "Subchallenge_<list>_<challenge no>" = 1,
// the keys the challenge lists (SwipeScrollableObjects2-5) read and write.
public class SubChallenges_Unlock : MonoBehaviour
{
	public static SubChallenges_Unlock SharedInstance;

	void Awake()
	{
		SharedInstance = this;
	}

	bool isUnLock(int list, string[] challengeNo, int challenge)
	{
		return PlayerPrefs.GetInt("Subchallenge_" + list + "_" + challengeNo[challenge]) == 1;
	}

	public bool isUnLock(SUBCHALLENGE_ONE challenge)
	{
		return isUnLock(1, GameManager.SharedInstance.Subchallenge_1_ChallengeNo, (int)challenge);
	}

	public bool isUnLock(SUBCHALLENGE_TWO challenge)
	{
		return isUnLock(2, GameManager.SharedInstance.Subchallenge_2_ChallengeNo, (int)challenge);
	}

	public bool isUnLock(SUBCHALLENGE_THREE challenge)
	{
		return isUnLock(3, GameManager.SharedInstance.Subchallenge_3_ChallengeNo, (int)challenge);
	}

	public bool isUnLock(SUBCHALLENGE_FOUR challenge)
	{
		return isUnLock(4, GameManager.SharedInstance.Subchallenge_4_ChallengeNo, (int)challenge);
	}
}
