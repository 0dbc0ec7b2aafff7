using UnityEngine;

// The match's effect strip (OUT, ...): shown from DisplayEffect until DisplayEffect(EFFECTS.NONE); InGamecontroller calls EffectsGUI.
public class Effects : MonoBehaviour
{
	public static Effects SharedInstance;

	public bool showEffect;

	EFFECTS currentEffect = EFFECTS.NONE;

	GUIManager gui { get { return GUIManager.SharedInstance; } }

	void Awake()
	{
		SharedInstance = this;
	}

	public void DisplayEffect(EFFECTS effect)
	{
		currentEffect = effect;
		showEffect = effect != EFFECTS.NONE;
	}

	public void EffectsGUI()
	{
		gui.setGUIScale();
		gui.DrawTexture(0, 0, 960, 90, IMAGE_TYPE.TEX_EFFECT_COMMON_BG);
		switch (currentEffect)
		{
		case EFFECTS.EFFECT_OUT:
			gui.DrawTexture(180, 0, 580, 90, IMAGE_TYPE.TEX_EFFECT_OUT);
			break;
		}
	}
}
