/*
 * Declares UMPIRE_DECISION, twelve members, with IDLE first at value zero.
 */
namespace UnityEngine
{
	public enum UMPIRE_DECISION
	{
		IDLE,
		SIX,
		OUT,
		NO_BALL,
		WIDE,
		BYE,
		FOUR,
		NODDING,
		LEG_BYE,
		THIRD_UMPIRE,
		POWER_PLAY,
		FREE_HIT
	}
}
