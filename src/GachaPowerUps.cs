using System.Collections.Generic;
using UnityEngine;

// The power-ups a spin or a rewarded video can give: 0 SPRING BAT, 1 VAMPIRE BATSMAN, 2 MAD UMPIRE, 3 SUPERFAST BALL,
// 4 FIRE BALL, 5 BOWLER REVIEW (the PlayerPrefs keys GameManager.ShowImage and the store read; 1 = owned).
// powerUpPresent lists those the player does not own, the ones still to be won.
public class GachaPowerUps : MonoBehaviour
{
	public static GachaPowerUps Instance;

	public int UsedPower;
	public int[] powerUpPresent = new int[0];

	string[] powerUpKeys = { "SPRING BAT", "VAMPIRE BATSMAN", "MAD UMPIRE", "SUPERFAST BALL", "FIRE BALL", "BOWLER REVIEW" };

	void Awake()
	{
		Instance = this;
		SetPowerUpPresent();
	}

	// a power-up to give, or -1 when the player owns them all
	public int ChoosePowerUps()
	{
		SetPowerUpPresent();
		if (powerUpPresent.Length == 0)
		{
			return -1;
		}
		return powerUpPresent[Random.Range(0, powerUpPresent.Length)];
	}

	// got (won or bought): no longer to be won
	public void PowerUpPurchaseFromSomeWhere(string powerUp)
	{
		PlayerPrefs.SetInt(powerUpKeys[int.Parse(powerUp)], 1);
		SetPowerUpPresent();
	}

	// UsedPower was used in a match: to be won again
	public void RemovePowerUps()
	{
		PlayerPrefs.SetInt(powerUpKeys[UsedPower], 0);
		SetPowerUpPresent();
	}

	void SetPowerUpPresent()
	{
		List<int> present = new List<int>();
		for (int i = 0; i < powerUpKeys.Length; i++)
		{
			if (PlayerPrefs.GetInt(powerUpKeys[i]) == 0)
			{
				present.Add(i);
			}
		}
		powerUpPresent = present.ToArray();
	}
}
