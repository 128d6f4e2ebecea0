// Stand-in for the ads and store plug-in: ad services are not rebuilt; each call only logs its name.
using UnityEngine;

public static class TsAdsManager {
	public static void RateUs () { Debug.Log("RateUs"); }
	public static void ShowUnityAd () { Debug.Log("ShowUnityAd"); }
	public static void InitializeAdmobInterstitial () { Debug.Log("InitializeAdmobInterstitial"); }
}
