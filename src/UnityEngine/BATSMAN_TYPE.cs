namespace UnityEngine
{
	public enum BATSMAN_TYPE
	{
		RIGHT_HAND,
		LEFT_HAND,
		LH_BATSMAN = LEFT_HAND
	}
}
