/*
 * Runs the store through the billing test double in Prime31.GoogleIAB. Its testApproves flag makes
 * a purchase pay or fail, and its owned list seeds the inventory query.
 */
using Prime31;
using UnityEngine;
using Xunit;

public class StoreTests : Play
{
	[Fact]
	public void UnpaidPurchasesUnlockNothingAndAskTheInventoryAgain()
	{
		// The unlock button slides from -15 to 0 within about 1.5 seconds, and loading queries the
		// inventory once.
		Do("load Store", "wait 0.5");
		Assert.Equal(-15, At("unlockbuses").x);
		Do("wait 1");
		Assert.Equal(0, At("unlockbuses").x);
		Assert.Equal(1, Count("queryInventorySucceededEvent"));
		// Each unpaid purchase queries the inventory again, which gives three queries in all.
		Do("tap unlockbuses", "wait 0.4", "tap noads", "wait 0.4");
		Assert.Contains("billing: purchase com.svg.armybus.unlockbus not paid", Engine.lines);
		Assert.Equal(3, Count("queryInventorySucceededEvent"));
		Assert.Equal("false", PlayerPrefs.GetString("Bus3unlocked"));
		Assert.Equal(0, PlayerPrefs.GetInt("NoAdsDone"));
	}

	[Fact]
	public void ApprovedPurchasesUnlockBusesLevelsAndStopAds()
	{
		GoogleIAB.testApproves = true;
		Do("load Store", "wait 1.5", "tap unlockbuses", "wait 0.4");
		Assert.Equal("true", PlayerPrefs.GetString("Bus5unlocked"));
		// Unlocking buses leaves the level count at 0.
		Assert.Equal(0, PlayerPrefs.GetInt("TotalUnlockedLevels"));
		Do("tap unlocklevels", "wait 0.4");
		Assert.Equal(50, PlayerPrefs.GetInt("TotalUnlockedLevels"));
		Do("tap noads", "wait 0.4");
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsDone"));
		// With NoAdsDone set, neither the fail screen nor level selection counts an ad.
		Do("load levelfail", "wait 2", "load LEVELSELECTION", "wait 0.1");
		Assert.Equal(0, AdNetwork.interstitials + AdNetwork.houseAds);
		Do("load TruckSelection", "wait 0.1");
		Assert.False(Shown("lock3") || Shown("lock4") || Shown("lock5"));
	}

	[Fact]
	public void OwnedPurchasesAreRestoredFromTheInventoryOnStart()
	{
		// An owned "unlock all" item unlocks buses and levels as soon as the store loads, without
		// a tap, but it leaves ads on.
		GoogleIAB.owned.Add("com.svg.armybus.unlockall");
		Do("load Store");
		Assert.Equal("true", PlayerPrefs.GetString("Bus3unlocked"));
		Assert.Equal(50, PlayerPrefs.GetInt("TotalUnlockedLevels"));
		Assert.Equal(0, PlayerPrefs.GetInt("NoAdsDone"));
	}

	[Fact]
	public void StoreGrantsOpenTheBusesAndTenLevels()
	{
		// The message alone unlocks every bus, and Levelselection then shows level 10 without a
		// lock.
		Do("load Store", "send Store unlockallLevelsBuses", "load TruckSelection", "wait 0.1");
		Assert.False(Shown("lock3") || Shown("lock4") || Shown("lock5"));
		Do("tap arrrowright", "wait 0.9", "tap arrrowright", "wait 0.9", "tap bus3", "wait 0.1");
		Assert.Equal("Bus3", selectedBikeData.selectedbike);
		Assert.Equal("LEVELSELECTION", Scene);
		Do("load Levelselection");
		Assert.False(Shown("lock10"));
	}
}
