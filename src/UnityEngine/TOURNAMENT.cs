/*
 * Declares TOURNAMENT, five stages in order from KNOCK_OUT_ROUND1 to FINAL.
 */
namespace UnityEngine
{
	public enum TOURNAMENT
	{
		KNOCK_OUT_ROUND1,
		KNOCK_OUT_ROUND2,
		KNOCK_OUT_ROUND3,
		SEMI_FINAL,
		FINAL
	}
}
