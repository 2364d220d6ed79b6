// Stand-in for the AdMob ad plug-in, an ad service that is not rebuilt here: showing an
// interstitial prints one line.
public class AdmobAd {
	static AdmobAd tek = new AdmobAd ();
	public static AdmobAd Instance () { return tek; }
	public void ShowInterstitialAd () { UnityEngine.Sahne.Yaz ("ad: interstitial shown"); }
}
