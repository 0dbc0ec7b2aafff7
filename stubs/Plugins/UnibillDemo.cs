// Stands in for the Unibill in-app billing asset: answers unpaid, nothing is ever bought.
public class UnibillDemo
{
	public static UnibillDemo SharedInstance = new UnibillDemo();
	public string[] ProductID = { "com.seldetro.urf.coin_pack1", "com.seldetro.urf.coin_pack2", "com.seldetro.urf.coin_pack3", "com.seldetro.urf.coin_pack4" };

	public void PurchaseProduct(string productId)
	{
		UnityEngine.Debug.Log("UnibillDemo.PurchaseProduct(" + productId + "): billing not available here, nothing bought");
	}
}
