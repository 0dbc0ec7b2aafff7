// Stands in for the RG plugins SDK's IAP receipt check (RGPlugins): no verification server here, so every receipt is refused.
namespace RGPlugins
{
	public static class RGPluginsManager
	{
		public static bool IsReceiptAuthentic(string productId, string purchaseToken, RGPlugins.IAPVerification.PurchaseDetails purchaseDetails, int timeoutSeconds)
		{
			UnityEngine.Debug.Log("RGPluginsManager.IsReceiptAuthentic(" + productId + "): refused (no verification here)");
			return false;
		}
	}
}

namespace RGPlugins.IAPVerification
{
	public class PurchaseDetails
	{
		public PurchaseDetails(string orderId, string purchaseState, string purchaseTime, string developerPayload)
		{
		}
	}
}
