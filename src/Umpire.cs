using UnityEngine;

/// <summary>
/// The umpire: shows the decision on the last ball (out, no ball, four, six, ...).
/// </summary>
public class Umpire : MonoBehaviour
{
	public static Umpire SharedInstance;

	public UMPIRE_DECISION currentDecision = UMPIRE_DECISION.IDLE;

	void Awake()
	{
		SharedInstance = this;
	}

	public void setUmpireDecisionTo(UMPIRE_DECISION decision)
	{
		currentDecision = decision;
		switch (decision)
		{
			case UMPIRE_DECISION.OUT:
				MySound.playSound(SOUND_CLIP.COMMENTARY_UMPIRE_OUT, transform);
				break;
			case UMPIRE_DECISION.FOUR:
				MySound.playSound(SOUND_CLIP.UMPIRE_FOUR, transform);
				break;
			case UMPIRE_DECISION.SIX:
				MySound.playSound(SOUND_CLIP.UMPIRE_SIX, transform);
				break;
		}
	}
}
