/*
 * Drives the bus carousel, the level pickers and the stage pages through Host commands, then
 * checks positions, lock icons, PlayerPrefs and the loaded scene. Each test starts from the reset
 * state built by Play, so PlayerPrefs writes made before a load decide which locks show.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : Play
{
	[Fact]
	public void TheTruckCarouselIsBoundedLockedBusesWaitAndAPickGoesToLevelSelection()
	{
		// Tapping left on the first bus leaves the carousel at 0, so it does not scroll past its
		// start.
		Do("load TruckSelection", "tap arrrowleft", "wait 1");
		Assert.Equal(0, At("Bikes").x);
		// Five right taps end at -40, which the carousel keeps as its far end.
		for (int i = 0; i < 5; i++) Do("tap arrrowright", "wait 1");
		Assert.Equal(-40, At("Bikes").x);
		Assert.True(Shown("lock5"));
		// Bus 5 is still locked here, so tapping it keeps the selection scene.
		Do("tap bus5", "wait 0.1");
		Assert.Equal("TruckSelection", Scene);
		// Sharing hides its own icon and stores Bus2unlocked as the string "true".
		Do("tap shareicon", "wait 0.4");
		Assert.False(Shown("shareicon"));
		Assert.Equal("true", PlayerPrefs.GetString("Bus2unlocked"));
		// With 41 levels unlocked, bus 5 opens, is stored as the selection and leads to level
		// selection.
		PlayerPrefs.SetInt("TotalUnlockedLevels", 41);
		Do("tap bus5", "wait 0.1");
		Assert.Equal("Bus5", selectedBikeData.selectedbike);
		Assert.Equal("LEVELSELECTION", Scene);
	}

	[Fact]
	public void EachBusUnlocksPastItsOwnLevelCount()
	{
		// Bus 3 stays locked at 20 levels and opens at 21.
		PlayerPrefs.SetInt("TotalUnlockedLevels", 20);
		Do("load TruckSelection");
		Assert.True(Shown("lock3"));
		PlayerPrefs.SetInt("TotalUnlockedLevels", 21);
		Do("load TruckSelection");
		Assert.False(Shown("lock3"));
		Assert.True(Shown("lock4"));
		PlayerPrefs.SetInt("TotalUnlockedLevels", 31);
		// No reload here: a short wait is enough for the locks to follow the new count.
		Do("wait 0.02");
		Assert.False(Shown("lock4"));
		Assert.True(Shown("lock5"));
		// Dropping the count back to 1 and reloading does not lock bus 3 again.
		PlayerPrefs.SetInt("TotalUnlockedLevels", 1);
		Do("load TruckSelection");
		Assert.False(Shown("lock3"));
		Assert.True(Shown("lock4"));
	}

	[Fact]
	public void FiftyLevelsPageByThirteenStopAtBothEndsAndOpenOnlyUnlockedOnes()
	{
		// Back on the first page does not move it, and loading this scene counts one house ad.
		Do("load LEVELSELECTION", "tap prevbtn", "wait 1.2");
		Assert.Equal(1, AdNetwork.houseAds);
		Assert.Equal(0, At("LevelsManager").x);
		Do("tap level2", "wait 0.1");
		Assert.Equal("LEVELSELECTION", Scene);
		// Fifty levels make pages at 0, -13, -26, -39 and -52, so four taps reach the end and the
		// fifth is ignored.
		for (int i = 0; i < 5; i++) Do("tap nextbtn", "wait 1.2");
		Assert.Equal(-52, At("LevelsManager").x);
		// Three back taps from -52 land on -13.
		Do("tap prevbtn", "wait 1.2", "tap prevbtn", "wait 1.2", "tap prevbtn", "wait 1.2");
		Assert.Equal(-13, At("LevelsManager").x);
		// With 12 unlocked, level 13 is refused while level 12 is saved and opens the Level02 page
		// scene.
		PlayerPrefs.SetInt("TotalUnlockedLevels", 12);
		Do("tap level13", "wait 0.1");
		Assert.Equal("LEVELSELECTION", Scene);
		Do("tap level12", "wait 0.1");
		Assert.Equal(12, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal("Level02", Scene);
	}

	[Fact]
	public void TenLevelsShowTheirLocksAndAfterALevelCompleteTheFirstPickOnlyClearsTheFlag()
	{
		PlayerPrefs.SetInt("LevelsUnlocked", 3);
		Do("load Levelselection", "wait 1.5");
		Assert.False(Shown("lock3"));
		Assert.True(Shown("lock4"));
		Do("tap level4", "wait 0.1");
		Assert.Equal("Levelselection", Scene);
		// Once this flag is set, the first pick only clears it and stays in the scene; the second
		// pick loads the level.
		Levelselection.cameFromLevelCompeter = true;
		Do("tap level3", "wait 0.1");
		Assert.Equal("Levelselection", Scene);
		Do("tap level3", "wait 0.1");
		Assert.Equal("LEVEL3", Scene);
	}

	[Fact]
	public void ThePlainLevelMenuOpensLevelOneOnly()
	{
		// The tap at the first point leaves the menu unchanged; only the second point opens a
		// level.
		Do("load levels", "tap 500 585", "wait 0.1");
		Assert.Equal("levels", Scene);
		Do("tap 290 585", "wait 0.1");
		Assert.Equal("LEVEL1", Scene);
	}

	[Fact]
	public void LoadingLoadsTheSceneItWasGiven()
	{
		// The target scene is set before Loading starts.
		Loading.levelName = "Store";
		Do("load Loading", "wait 0.1");
		Assert.Equal("Store", Scene);
	}

	[Fact]
	public void APageShowsOnlyTheSelectedStageOrItsFirstWithNothingSaved()
	{
		PlayerPrefs.SetInt("SelectedLevel", 24);
		Do("load Level03", "wait 0.1");
		Assert.True(Shown("Level24"));
		Assert.False(Shown("Level21") || Shown("Level30"));
		// With SelectedLevel 0, the Level05 page falls back to its first stage, 41.
		PlayerPrefs.SetInt("SelectedLevel", 0);
		Do("load Level05", "wait 0.1");
		Assert.True(Shown("Level41"));
		Assert.False(Shown("Level42"));
	}
}
