/*
 * Declares LAFT_POWER, three levels in order: LOW, MEDIUM, HIGH.
 */
namespace UnityEngine
{
	public enum LAFT_POWER
	{
		LOW,
		MEDIUM,
		HIGH
	}
}
