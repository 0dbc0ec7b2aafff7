// Stands in for the UnbiasedTime clock asset: the machine's time.
using System;

public class UnbiasedTime
{
	public static UnbiasedTime Instance = new UnbiasedTime();

	public DateTime Now()
	{
		return DateTime.Now;
	}
}
