using UnityEngine;

/// <summary>
/// The coin packs: ItemsData[k] is the product asked of the billing service for pack k+1. A paid
/// answer credits that pack's coins to Total_Cash and sets isOnceUpdateValue so the store redraws
/// its coin label.
/// </summary>
public class StoreManagerScript {
	public static string[] ItemsData = { "coins_pack_1", "coins_pack_2", "coins_pack_3", "coins_pack_4", "coins_pack_5", "coins_pack_6" };
	public static int[] PackCoins = { 1000, 2500, 5000, 12000, 30000, 70000 };
	// prices the billing service reports; it reports none here
	public static string[] GooglePrice = new string[0];
	public static bool isOnceUpdateValue;

	static StoreManagerScript () {
		Prime31.GoogleIAB.purchaseSucceeded += purchaseSucceeded;
	}

	static void purchaseSucceeded (string sku) {
		int pack = System.Array.IndexOf (ItemsData, sku);
		if (pack < 0) {
			return;
		}
		PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") + PackCoins [pack]);
		isOnceUpdateValue = true;
	}
}
