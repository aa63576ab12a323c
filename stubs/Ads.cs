// Stand-in for the interstitial ad helper: no ad service here, it only counts the requests.
public class InterstitialAdTest
{
	public static readonly InterstitialAdTest Instance = new InterstitialAdTest();

	public int loaded, shown;

	public void LoadInterstitial() { loaded++; }

	public void ShowInterstitial() { shown++; }
}
