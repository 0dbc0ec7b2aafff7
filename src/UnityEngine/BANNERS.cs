namespace UnityEngine
{
	public enum BANNERS
	{
		NONE
	}
}
