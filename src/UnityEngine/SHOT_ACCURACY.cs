/*
 * Declares SHOT_ACCURACY: seven grades from VERY_EARLY to VERY_LATE, then NONE last.
 */
namespace UnityEngine
{
	public enum SHOT_ACCURACY
	{
		VERY_EARLY,
		EARLY,
		GOOD_LEFT,
		PERFECT,
		GOOD_RIGHT,
		LATE,
		VERY_LATE,
		NONE
	}
}
