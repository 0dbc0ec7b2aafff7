namespace UnityEngine
{
	public enum BOWLER_HAND_TYPE
	{
		RIGHT_HAND,
		LEFT_HAND
	}
}
