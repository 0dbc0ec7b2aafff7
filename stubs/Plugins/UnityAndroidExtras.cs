// Stands in for the UnityAndroidExtras asset (Android toasts): the toast text is written to the log.
public class UnityAndroidExtras
{
	public static UnityAndroidExtras instance = new UnityAndroidExtras();

	public void makeToast(string text, int duration)
	{
		UnityEngine.Debug.Log("Toast: " + text);
	}
}
