// Stand-in for the game's ad service (banners and interstitials from several ad networks). Ads are
// not rebuilt: each call prints one line, "ads: NAME".
using UnityEngine;

public static class AdsManager {
	public static void HideBanner() { Debug.Log("ads: HideBanner"); }
	public static void ShowBanner() { Debug.Log("ads: ShowBanner"); }
	public static void ShowStaticInterstitial() { Debug.Log("ads: ShowStaticInterstitial"); }
	public static void ShowAdmobInterstitial() { Debug.Log("ads: ShowAdmobInterstitial"); }
	public static void ShowUnityInterstitial() { Debug.Log("ads: ShowUnityInterstitial"); }
}
