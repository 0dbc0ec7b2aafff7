using UnityEngine;

// The achievements: each unlocks once (PlayerPrefs key = its name in GameManager.AchievementIcons, 1 = unlocked, as the
// achievements screen reads it) and is announced for a few seconds over the match (InGamecontroller calls AchievementsGUI).
public class Achievement : MonoBehaviour
{
	public static Achievement SharedInstance;

	public bool showAchievement;

	ACHIEVEMENTS currentAchievement;
	float showTime;
	const float showDuration = 3f;

	GUIManager gui { get { return GUIManager.SharedInstance; } }

	void Awake()
	{
		SharedInstance = this;
	}

	void Update()
	{
		if (showAchievement && Time.time - showTime >= showDuration)
		{
			showAchievement = false;
		}
	}

	string Key(ACHIEVEMENTS achievement)
	{
		return GameManager.SharedInstance.AchievementIcons[(int)achievement];
	}

	public bool isUnLock(ACHIEVEMENTS achievement)
	{
		return PlayerPrefs.GetInt(Key(achievement)) == 1;
	}

	public void UnLock(ACHIEVEMENTS achievement)
	{
		if (isUnLock(achievement))
		{
			return;
		}
		PlayerPrefs.SetInt(Key(achievement), 1);
		currentAchievement = achievement;
		showTime = Time.time;
		showAchievement = true;
	}

	// the notice: a row as on the achievements screen
	public void AchievementsGUI()
	{
		gui.setGUIScale();
		gui.DrawTexture(153, 100, 654, 94, IMAGE_TYPE.NEW_TEX_ACHIEVEMENT_STRIP);
		gui.DrawTexture(168, 115, 98, 56, IMAGE_TYPE.TEX_ACHIEVE_ICON_1 + (int)currentAchievement);
		gui.Label(271, 112, 514, 53, " ACHIEVEMENT UNLOCKED", 23);
		gui.Label(268, 140, 534, 53, " " + Key(currentAchievement), 24, Color.yellow);
	}
}
