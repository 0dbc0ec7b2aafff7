namespace UnityEngine
{
	public enum BOWLER_TYPE
	{
		NONE,
		FAST_BOWLER,
		MEDIUM_FAST_BOWLER,
		SPIN_BOWLER
	}
}
