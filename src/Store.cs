using System.Collections.Generic;
using UnityEngine;

// The power-ups shop: an item bought with coins is unlocked (PlayerPrefs key = its name in GameManager.StoreProducts, 1 = owned)
// until it is used in a match; the owned batting and bowling powers are listed for the match's power-up buttons.
public class Store : MonoBehaviour
{
	public static Store SharedInstance;
	public static int newAlertCount;

	public List<STORE> StoreBattingUnLockList = new List<STORE>();
	public List<STORE> StoreBowlingUnLockList = new List<STORE>();

	STORE[] battingPowers = { STORE.SPRING_BAT, STORE.VAMPIRE_BATSMAN, STORE.BAT_MAD_UMPIRE };
	STORE[] bowlingPowers = { STORE.SPEED_BALL, STORE.FIRE_BALL, STORE.BALL_MAD_UMPIRE };

	void Awake()
	{
		SharedInstance = this;
	}

	void Start()
	{
		StoreBattingUnLockList.Clear();
		StoreBowlingUnLockList.Clear();
		foreach (STORE item in System.Enum.GetValues(typeof(STORE)))
		{
			ListIfOwned(item);
		}
	}

	// an owned batting or bowling power goes to its list
	void ListIfOwned(STORE item)
	{
		List<STORE> list = System.Array.IndexOf(battingPowers, item) >= 0 ? StoreBattingUnLockList
			: System.Array.IndexOf(bowlingPowers, item) >= 0 ? StoreBowlingUnLockList : null;
		if (list != null && isUnLock(item) && !list.Contains(item))
		{
			list.Add(item);
		}
	}

	string Key(STORE item)
	{
		return GameManager.SharedInstance.StoreProducts[(int)item];
	}

	public bool isUnLock(STORE item)
	{
		return PlayerPrefs.GetInt(Key(item)) == 1;
	}

	// buy: the price is taken from the coins, then the purchase (or the not enough coins) popup shows
	public void UnLock(STORE item)
	{
		GameManager gameManager = GameManager.SharedInstance;
		int price = gameManager.StoreCoinsBuyValue[(int)item];
		if (gameManager.TotalCoinsEarned < price)
		{
			gameManager.store_popup_insufficient_coins = true;
			return;
		}
		// as spin to win spends: the coins only (updateTotalcoinsEarned would also take it from Total_Coins, the
		// synced tally QuickMatchButton needs at 0 or more)
		gameManager.TotalCoinsEarned -= price;
		PlayerPrefs.SetInt("TotalCoinsEarned", gameManager.TotalCoinsEarned);
		PlayerPrefs.SetInt(Key(item), 1);
		ListIfOwned(item);
		gameManager.store_popup_success = true;
	}

	// used up: it can be bought again
	public void Lock(STORE item)
	{
		PlayerPrefs.SetInt(Key(item), 0);
	}
}
