using UnityEngine;

/// <summary>
/// Ads and the more-games page. No ad is shown once the no-ads purchase is stored (NoAdsDone 1,
/// written by AndroidInApps).
/// </summary>
public class GameConfigs {

	public static GameConfigs Instance = new GameConfigs();

	public string moreGamesUrl = "market://search?q=pub:YOUR_PUBLISHER_NAME";

	bool noAds()
	{
		return PlayerPrefs.GetInt("NoAdsDone") == 1;
	}

	public void ShowAd()
	{
		if(!noAds())
		{
			AdNetwork.showInterstitial();
		}
	}

	public void showOurAd()
	{
		if(!noAds())
		{
			AdNetwork.showHouseAd();
		}
	}

	public void ShowMoreGames()
	{
		Application.OpenURL(moreGamesUrl);
	}
}
