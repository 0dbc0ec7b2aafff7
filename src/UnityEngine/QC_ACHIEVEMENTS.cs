/*
 * Declares QC_ACHIEVEMENTS, an enum whose only member is FIRST_Q.
 */
namespace UnityEngine
{
	public enum QC_ACHIEVEMENTS
	{
		FIRST_Q
	}
}
