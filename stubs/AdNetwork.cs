// Stand-in for the ad network behind GameConfigs: it shows nothing, and prints and counts each ad
// asked for.
using UnityEngine;

public static class AdNetwork
{
	public static int interstitials, houseAds;

	public static void showInterstitial()
	{
		interstitials++;
		Engine.Print("ad: interstitial #" + interstitials);
	}

	public static void showHouseAd()
	{
		houseAds++;
		Engine.Print("ad: house ad #" + houseAds);
	}
}
