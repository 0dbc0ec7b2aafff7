// Stands in for the RG plugins SDK's analytics: the event is written to the log (Debug.Log), nothing is sent.
public static class RGAnalyticsManager
{
	public static void SendEvent(params string[] values)
	{
		UnityEngine.Debug.Log("Analytics: " + string.Join(", ", values));
	}
}
