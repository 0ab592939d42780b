// Stand-in for the ad and store services (TsAdsManager, Google Mobile Ads): no ad is shown and no store is reached; each call says so in one line.
using UnityEngine;

namespace GoogleMobileAds { }

namespace GoogleMobileAds.Api { }

public static class TsAdsManager
{
	public static void RateUs() { Debug.Log("TsAdsManager: rate us - no store here, nothing rated"); }

	public static void InitializeAdmobInterstitial() { Debug.Log("TsAdsManager: interstitial - no ad service here, nothing loaded"); }

	public static void ShowInterstitial() { Debug.Log("TsAdsManager: interstitial - no ad service here, no ad shown"); }

	public static void ShowChartboost() { Debug.Log("TsAdsManager: Chartboost - no ad service here, no ad shown"); }
}
