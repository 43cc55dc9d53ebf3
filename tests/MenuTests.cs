/*
 * Runs the menu, settings and title screens from a first launch and checks the saved defaults, the
 * interstitial timing, the slide-in places of buttons, the sound button and the scene each button
 * opens.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void FirstLaunchWritesMissingDefaultsKeepsSavedOnesAndAsksAnAdAtTwoSeconds()
	{
		// The defaults already exist before Menu is loaded here.
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal(0, PlayerPrefs.GetInt("Score"));
		Assert.Equal("false", PlayerPrefs.GetString("Bus2unlocked"));
		Assert.Equal("false", PlayerPrefs.GetString("Bus5unlocked"));
		Assert.Equal("false", PlayerPrefs.GetString("NoAds"));
		// Values set before the load are kept rather than overwritten with defaults.
		PlayerPrefs.SetInt("Score", 700);
		PlayerPrefs.SetString("Bus4unlocked", "true");
		Do("load Menu", "wait 1");
		// At 1 s the store button is still off at x -10, and the ad has not been asked; by 3 s
		// both have happened.
		Assert.Equal(-10, At("storebtn").x);
		Assert.Equal(0, AdNetwork.interstitials);
		Do("wait 2");
		Assert.Equal(1, AdNetwork.interstitials);
		Assert.Equal(700, PlayerPrefs.GetInt("Score"));
		Assert.Equal("true", PlayerPrefs.GetString("Bus4unlocked"));
		Assert.Equal(new Vector3(0, -2, 0), At("storebtn"));
		Assert.Equal(new Vector3(0, 1, 0), At("playbtn"));
	}

	[Fact]
	public void ButtonsActByTheirNameOnlyOnceTheirFadeEnds()
	{
		// A tapped button acts only after its fade: at 0.2 s the scene is still Menu, and by 0.4 s
		// it is settingsnew.
		Do("wait 2.5", "tap settingsbtn", "wait 0.2");
		Assert.Equal("Menu", Scene);
		Do("wait 0.2");
		Assert.Equal("settingsnew", Scene);
		Do("wait 2", "tap moregamesbtn", "wait 0.4");
		Assert.Contains("url: " + GameConfigs.Instance.moreGamesUrl, Engine.lines);
		Do("tap homebtn", "wait 0.4");
		Assert.Equal("Menu", Scene);
		Do("wait 2.5", "tap storebtn", "wait 0.4");
		Assert.Equal("Store", Scene);
		// Play passes through Loading exactly once before TruckSelection.
		Do("wait 1.5", "tap homebtn", "wait 0.4", "wait 2.5", "tap playbtn", "wait 0.4");
		Assert.Equal(1, Count("scene: Loading"));
		Assert.Equal("TruckSelection", Scene);
	}

	[Fact]
	public void SettingsSlideInAndTheSoundButtonMutesAndUnmutes()
	{
		Do("load settingsnew", "wait 1");
		// At 1 s the home button is still off at x -10; by 2.1 s it has reached (-6,3.5,0).
		Assert.Equal(-10, At("homebtn").x);
		Do("wait 1.1");
		Assert.Equal(new Vector3(-6, 3.5f, 0), At("homebtn"));
		Do("tap soundbtn");
		Assert.True(mute.mute1);
		Assert.Equal(0, AudioListener.volume);
		Do("tap soundbtn");
		Assert.False(mute.mute1);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void TheTitleSpriteStepsAnEighthEveryAnimationPeriod()
	{
		// The offset steps by 0.125: one step falls between 0.9 and 1.1 s, and the next by 2.1 s.
		Do("wait 0.9");
		Assert.Equal(0, Obj("gameTitle").renderer.material.mainTextureOffset.x);
		Do("wait 0.2");
		Assert.Equal(0.125f, Obj("gameTitle").renderer.material.mainTextureOffset.x);
		Do("wait 1");
		Assert.Equal(0.25f, Obj("gameTitle").renderer.material.mainTextureOffset.x);
	}
}
