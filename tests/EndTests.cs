/*
 * Plays the end screens (levelcomplete, gameWin and levelfail), setting PlayerPrefs and
 * JControlledCar fields before each load, and checks the score text, saved prefs, interstitial
 * count, button motion and the scene each button leads to.
 */
using UnityEngine;
using Xunit;

public class EndTests : Play
{
	[Fact]
	public void ACompletedLevelScoresRaisesTheUnlocksAndLeadsOnToTheNextLevel()
	{
		// With level 4 selected and 4 unlocked, completing it scores 500 and raises
		// TotalUnlockedLevels to 5.
		PlayerPrefs.SetInt("SelectedLevel", 4);
		PlayerPrefs.SetInt("TotalUnlockedLevels", 4);
		Do("load Level04", "wait 0.2");
		ServeStops();
		Do("trigger front checkfrontfinal", "trigger back checkbackfinal", "wait 1.1");
		Assert.Equal("levelcomplete", Scene);
		Assert.Equal("500", Obj("scoretxt").GetComponent<TextMesh>().text);
		Assert.Equal(500, PlayerPrefs.GetInt("Score"));
		Assert.Equal(5, PlayerPrefs.GetInt("TotalUnlockedLevels"));
		// The interstitial comes 1.1 to 2.2 s after completion, by which time the next button has
		// reached (0,-3,0).
		Do("wait 1.1");
		Assert.Equal(1, AdNetwork.interstitials);
		Assert.Equal(new Vector3(0, -3, 0), At("lcnextbtn"));
		Do("send Levelcomplete nextLevelFun", "wait 0.1");
		Assert.Equal("TruckSelection", Scene);
		Do("tap bus1", "wait 0.1");
		Assert.Equal("LEVEL5", Scene);
	}

	[Fact]
	public void ScoresFollowTheTimeBandsAndUnlocksAreNeverLowered()
	{
		PlayerPrefs.SetInt("SelectedLevel", 2);
		PlayerPrefs.SetInt("TotalUnlockedLevels", 9);
		PlayerPrefs.SetInt("Score", 1000);
		JControlledCar.currentlevel = 2;
		// Elapsed time is stored negative: -100 scores 500, -150 scores 200 and -180.5 scores 100,
		// and the total adds the score to the saved 1000.
		JControlledCar.timeseconds = -150;
		Do("load levelcomplete");
		Assert.Equal("200", Obj("scoretxt").GetComponent<TextMesh>().text);
		Assert.Equal("1200", Obj("totalscoretxt").GetComponent<TextMesh>().text);
		// Nine unlocked stays nine after completing level 2.
		Assert.Equal(9, PlayerPrefs.GetInt("TotalUnlockedLevels"));
		JControlledCar.timeseconds = -180.5f;
		Do("load levelcomplete");
		Assert.Equal("100", Obj("scoretxt").GetComponent<TextMesh>().text);
		JControlledCar.timeseconds = -100;
		Do("load gameWin");
		Assert.Equal("500", Obj("scoretxt").GetComponent<TextMesh>().text);
		Assert.True(Shown("star3"));
		JControlledCar.timeseconds = -200;
		Do("load gameWin");
		Assert.True(Shown("star1"));
		Assert.False(Shown("star2"));
		Do("send gameWin replayFun", "wait 0.1");
		Assert.Equal("LEVEL2", Scene);
	}

	[Fact]
	public void AWonGameShowsItsStarsRaisesLevelsUnlockedAndMovesItsPartsIn()
	{
		JControlledCar.currentlevel = 5;
		JControlledCar.timeseconds = -150;
		PlayerPrefs.SetInt("LevelsUnlocked", 2);
		Do("load gameWin", "wait 1.5");
		Assert.Equal("200", Obj("scoretxt").GetComponent<TextMesh>().text);
		Assert.True(Shown("star1") && Shown("star2"));
		Assert.False(Shown("star3"));
		Assert.Equal(6, PlayerPrefs.GetInt("LevelsUnlocked"));
		// By 1.5 s star2 and Wintitle have reached their end places.
		Assert.Equal(-0.1f, At("star2").z);
		Assert.Equal(2.8f, At("Wintitle").y);
		Do("send gameWin nextLevelFun", "wait 0.1");
		Assert.Equal("TruckSelection", Scene);
	}

	[Fact]
	public void AFailedLevelAsksAnAdAtOneAndAHalfSecondsAndRetriesTheSelectedLevelsScene()
	{
		PlayerPrefs.SetInt("SelectedLevel", 23);
		Do("load levelfail", "wait 1.4");
		// No ad at 1.4 s and one by 1.6 s; retry with 23 selected loads LEVEL03 and shows Level23.
		Assert.Equal(0, AdNetwork.interstitials);
		Do("wait 0.2");
		Assert.Equal(1, AdNetwork.interstitials);
		Do("wait 0.5", "tap replaybtn", "wait 0.4");
		Assert.Equal("LEVEL03", Scene);
		Assert.True(Shown("Level23"));
	}

	[Fact]
	public void RetryPicksTheSceneByTensOfTheSelectedLevel()
	{
		Do("load levelfail");
		// Both sides of a ten are checked: 10 and 11 land in different scenes, while 50 and 51
		// share LEVEL05.
		int[] selected = { 10, 11, 50, 51 };
		string[] scene = { "LEVEL01", "LEVEL02", "LEVEL05", "LEVEL05" };
		for (int i = 0; i < selected.Length; i++)
		{
			PlayerPrefs.SetInt("SelectedLevel", selected[i]);
			Do("send levelfail retryFun");
			Assert.Equal(scene[i], Loading.levelName);
			Do("load levelfail");
		}
	}
}
