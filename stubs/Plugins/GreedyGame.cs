// Stands in for the GreedyGame ads SDK (namespaces GreedyGame.Runtime, GreedyGameAds): no ads, removing float units does nothing.
namespace GreedyGame.Runtime
{
	public class GreedyGameAgent
	{
		public static GreedyGameAgent Instance = new GreedyGameAgent();

		public void removeAllFloatUnits()
		{
		}
	}
}

namespace GreedyGameAds
{
	// The SDK's ad-unit namespace; the scripts only import it.
	public static class GreedyGameAdsInfo
	{
	}
}
