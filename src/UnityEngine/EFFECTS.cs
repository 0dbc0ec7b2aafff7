namespace UnityEngine
{
	public enum EFFECTS
	{
		NONE,
		EFFECT_OUT
	}
}
