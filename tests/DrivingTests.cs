/*
 * Drives the bus levels with scripted Do steps (load, wait, hold drive or brake, taps, drags,
 * keys, triggers, collisions) and then checks the car, wheels, cameras, dashboard, stops and
 * damage. State is read through named scene objects and through static members such as Car,
 * JControlledCar, steerworking and the sensor classes. The steps run in order, so each assertion
 * sees what every earlier step left behind.
 */
using UnityEngine;
using Xunit;

public class DrivingTests : Play
{
	// A dial turned about x by the angle.
	static void Turned(float angle, string dial)
	{
		// Comparing where each rotation sends forward, within 0.01, accepts any Euler form of the
		// same turn, so -36 and 324 both pass.
		Vector3 expected = Quaternion.Euler(angle, 0, 0) * Vector3.forward;
		Assert.True((Obj(dial).transform.localRotation * Vector3.forward - expected).magnitude < 0.01f);
	}

	static WheelCollider Wheel(string name) { return Obj(name).GetComponent<WheelCollider>(); }

	[Fact]
	public void ThePickedBusStandsAtItsPlaceDrivesForwardAndBrakesToAStop()
	{
		// Set before the load; afterwards the truck should hang under the Bus2 clone at the
		// Playerpos marker, with view 4 and a clock label starting 00:00.
		selectedBikeData.selectedbike = "Bus2";
		Do("load Level01", "wait 0.2");
		Assert.Equal("Bus2(Clone)", Obj("truck").transform.parent.name);
		Assert.Equal(Obj("Playerpos").transform.position, Obj("truck").transform.position);
		Assert.Equal(4, JControlledCar.camview);
		Assert.True(Shown("NewPlayareabtns"));
		Assert.Contains(GUI.drawn, l => l.StartsWith("label 00:00"));
		Do("hold drive 2");
		// In gear 0 driving pushes the bus toward negative z, so two seconds leave it faster than
		// 3 that way and past z = -5.
		Assert.Equal(0, Car.CurrentGear);
		Assert.True(Obj("truck").rigidbody.velocity.z < -3);
		Assert.True(Obj("truck").transform.position.z < -5);
		// Braking sets the rigidbody drag to 2, which brings the speed under 0.5 within two
		// seconds.
		Do("hold brake 2");
		Assert.Equal(2, Obj("truck").rigidbody.drag);
		Assert.True(Obj("truck").rigidbody.velocity.magnitude < 0.5f);
	}

	[Fact]
	public void TheGearLeverReversesOpensTheRearViewAndRightGivesTheStrongerPull()
	{
		Do("load Level01", "wait 0.2", "tap 640 360", "drag 424 200 424 80 0.2");
		// The upward drag on the lever at x 424 sets swipegear; gear 1 then gives a back wheel 480
		// of torque, moves the bus toward +z and opens the rear view.
		Assert.True(changetexture.swipegear);
		Do("hold drive 1");
		Assert.Equal(1, Car.CurrentGear);
		Assert.Equal(480, Wheel("wheelBL").motorTorque);
		Assert.True(Shown("Rearcamera") && Shown("cameraborder"));
		Assert.True(Obj("truck").rigidbody.velocity.z > 0);
		// Dragging down and then right, plus a short drive, closes the rear view and gives -900, a
		// stronger pull than the 480 of gear 1.
		Do("drag 424 200 424 300 0.2", "drag 424 100 520 100 0.2", "hold drive 0.1");
		Assert.False(Shown("Rearcamera"));
		Assert.Equal(-900, Wheel("wheelBL").motorTorque);
		Do("tap gear");
		Assert.True(changetexture.park);
	}

	[Fact]
	public void SteeringTurnsOnlyTheFrontWheelsAndKeysShiftChangeModeAndDrive()
	{
		Do("load Level01", "wait 0.2");
		// Holding right for 0.2 s steers the front-left wheel to about -12 while the back wheel
		// stays at 0.
		Input.keysHeld.Add("right");
		Do("wait 0.2");
		Input.keysHeld.Remove("right");
		Assert.Equal(-12, Wheel("wheelFL").steerAngle, 1);
		Assert.Equal(0, Wheel("wheelBL").steerAngle);
		Do("wait 0.02");
		// A mouse drag from (263,172) to (164,272), one short wait apart, turns the steering wheel
		// to -90 and the front-right wheel to about 27; one more wait after release returns it to
		// 0.
		Input.mousePosition = new Vector3(263, 172, 0);
		Input.mouseHeld = true;
		Do("wait 0.02");
		Input.mousePosition = new Vector3(164, 272, 0);
		Do("wait 0.02");
		Input.mouseHeld = false;
		Assert.Equal(-90, steerworking.wheelAngle, 1);
		Assert.Equal(27, Wheel("wheelFR").steerAngle, 1);
		Do("wait 0.02");
		Assert.Equal(0, steerworking.wheelAngle);
		// g leaves automatic mode, and two page ups give gear 3, so each press adds one.
		Do("key g", "key page up", "key page up");
		Assert.False(Car.automatic);
		Assert.Equal(3, Car.CurrentGear);
		// t switches to front drive: the back wheels get 0 and the front-left -270.
		Do("key t", "hold drive 0.1");
		Assert.Equal(JWheelType.Front, Car.wheelDrive);
		Assert.Equal(0, Wheel("wheelBL").motorTorque);
		Assert.Equal(-270, Wheel("wheelFL").motorTorque);
	}

	[Fact]
	public void JCarKeepsItsGearsInRangeWithAReverseRatioAndDrivesTheWheelsItsTypeNames()
	{
		Do("load Level01", "wait 0.2", "key g");
		// Six presses each way stop at 4 and at 0, keeping the gear within 0..4.
		for (int i = 0; i < 6; i++) Do("key page up");
		Assert.Equal(4, Car.CurrentGear);
		Do("hold drive 0.1");
		Assert.Equal(-202.5f, Wheel("wheelBR").motorTorque);
		for (int i = 0; i < 6; i++) Do("key page down");
		Assert.Equal(0, Car.CurrentGear);
		// t steps Back, Front, All and round again: one press gave Front earlier, two give All
		// here, and a third returns to Back.
		Do("key t", "key t", "hold drive 0.1");
		Assert.Equal(JWheelType.All, Car.wheelDrive);
		Assert.Equal(540, Wheel("wheelFL").motorTorque);
		Assert.Equal(540, Wheel("wheelBR").motorTorque);
		Do("key t");
		Assert.Equal(JWheelType.Back, Car.wheelDrive);
		Assert.Equal(0, Wheel("wheelFL").motorTorque);
	}

	[Fact]
	public void TheCameraButtonCyclesViewsAndTheRotateButtonsTurnViewThree()
	{
		// From view 4 one camera press gives view 2, where the main camera hangs under
		// Driverposition.
		Do("load Level01", "wait 0.2", "tap 640 360", "tap 50 680");
		Assert.Equal(2, JControlledCar.camview);
		Assert.Equal(Obj("Driverposition").transform, Obj("Main Camera").transform.parent);
		Do("tap 50 680");
		Assert.Equal(3, JControlledCar.camview);
		// Holding the rotate button at (190,660) for half a second sets the view-three angle to
		// 130.
		Do("hold 190 660 0.5");
		Assert.Equal(130, newsmoothfollow.angle);
		Do("tap 50 680");
		Assert.Equal(4, JControlledCar.camview);
		// The press after view 4 shows driver; SkipIt hides it again and leaves the field of view
		// at 60.
		Do("tap 50 680", "wait 0.1");
		Assert.True(Shown("driver"));
		newsmoothfollow.SkipIt();
		Do("wait 0.1");
		Assert.False(Shown("driver"));
		Assert.Equal(60, Obj("Main Camera").camera.fieldOfView);
	}

	[Fact]
	public void AStopOpensTheDoorHoldsTheBusBoardsItsPassengersAndTheFinalZoneCompletesTheLevel()
	{
		// A stop needs both sensors: front alone keeps the door shut, and adding back opens it,
		// hides the driving buttons and sets drag 1000 to hold the bus.
		Do("load Level01", "wait 0.2", "trigger front checkfront1");
		Assert.True(Shown("doorclose"));
		Do("trigger back checkback1");
		Assert.True(Shown("dooropen"));
		Assert.False(Shown("NewPlayareabtns"));
		Assert.Equal(1000, Obj("truck").rigidbody.drag);
		// After a second the passenger camera is on and crowd1 has moved under x 5; 5.1 s later
		// the crowd and its destination are gone and the door is shut again.
		Do("wait 1");
		Assert.True(JControlledCar.passcamera);
		Assert.True(At("crowd1").x < 5);
		Do("wait 5.1");
		Assert.False(Shown("crowd1") || Shown("destinationpoint1") || JControlledCar.passcamera);
		Assert.True(Shown("doorclose") && Shown("NewPlayareabtns"));
		// Before ServeStops the final zone leaves the scene at Level01; after leaving and
		// re-entering it, the door opens within 0.5 s and levelcomplete loads by 1.1 s.
		Do("trigger front checkfrontfinal", "trigger back checkbackfinal", "wait 1.5");
		Assert.Equal("Level01", Scene);
		Do("untrigger front checkfrontfinal", "untrigger back checkbackfinal");
		ServeStops();
		Do("trigger front checkfrontfinal", "trigger back checkbackfinal", "wait 0.5");
		Assert.True(Shown("dooropen"));
		Do("wait 0.6");
		Assert.Equal("levelcomplete", Scene);
	}

	[Fact]
	public void SensorsHoldOnlyTheirOwnZonesAndLevelTenNeverLoadsTheCompletion()
	{
		// Each sensor takes only zones of its own side, so crossed triggers leave both names
		// empty.
		Do("load LEVEL10", "wait 0.2", "trigger front checkback2", "trigger back checkfront2");
		Assert.Equal("", frontcheck.isfront);
		Assert.Equal("", backcheck.isback);
		Do("trigger front checkfront2");
		Assert.Equal("checkfront2", frontcheck.isfront);
		Do("untrigger front checkfront2");
		Assert.Equal("", frontcheck.isfront);
		ServeStops();
		// On LEVEL10 completing sets levelcomplete, yet two seconds later the scene is still
		// LEVEL10.
		Do("trigger front checkfrontfinal", "trigger back checkbackfinal", "wait 2");
		Assert.True(JControlledCar.levelcomplete);
		Assert.Equal("LEVEL10", Scene);
	}

	[Fact]
	public void ObstacleHitsWearHealthInThreeStepsWhileWaterAndPedestriansFailAtOnce()
	{
		// Obstacle hits step the damage bar through d2 and d3, and the third loads levelfail; the
		// first also vibrates once.
		Do("load Level01", "wait 0.2", "collide truck obstacle");
		Assert.Equal("d2", Obj("damagebar").guiTexture.texture.name);
		Assert.Equal(1, Count("vibrate"));
		Do("collide truck obstacle");
		Assert.Equal("d3", Obj("damagebar").guiTexture.texture.name);
		Assert.Equal("Level01", Scene);
		Do("collide truck obstacle");
		Assert.Equal("levelfail", Scene);
		// Water or a pedestrian fails the level on the first hit.
		Do("load Level01", "wait 0.2", "collide truck water");
		Assert.Equal("levelfail", Scene);
		Do("load Level01", "wait 0.2", "collide truck character1");
		Assert.Equal("levelfail", Scene);
	}

	[Fact]
	public void PassingABusTriggerSetsItsObstacleMovingAndAFailClearsTheLanding()
	{
		// Passing bus2trig hides it and starts wpobstacle2 moving from x 8, while wpobstacle1
		// stays at 8; it reaches -8 by 3.5 s.
		Do("load Level01", "wait 0.2", "trigger truck bus2trig", "wait 0.5");
		Assert.False(Shown("bus2trig"));
		Assert.Equal(8, At("wpobstacle1").x);
		Assert.True(At("wpobstacle2").x < 8);
		Do("wait 3");
		Assert.Equal(-8, At("wpobstacle2").x);
		Do("wait 5");
		// Five seconds later islanded is set, and hitting water clears it.
		Assert.True(waypoints.islanded);
		Do("collide truck water");
		Assert.False(waypoints.islanded);
	}

	[Fact]
	public void PauseStopsTimeAndSoundAndItsButtonsResumeRetryOrGoHome()
	{
		// Pause sets timeScale and volume to 0 and hides the driving buttons; close restores both
		// to 1.
		Do("load Level01", "wait 0.2", "tap 640 360", "tap pause");
		Assert.True(Shown("pausescreen"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Shown("NewPlayareabtns"));
		Do("tap close");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Shown("NewPlayareabtns"));
		// Muting while paused outlasts close, leaving volume 0.
		Do("tap pause", "tap mute", "tap close");
		Assert.Equal(0, AudioListener.volume);
		// Retry loads Level01 a second time and resets timeScale to 1 and the view to 4; home
		// loads Menu, again with timeScale 1.
		Do("tap pause", "tap retry", "wait 0.1");
		Assert.Equal(2, Count("scene: Level01"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(4, JControlledCar.camview);
		Do("tap pause", "tap home", "wait 0.1");
		Assert.Equal("Menu", Scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheDashboardFollowsDriveGearModeRpmSpeedAndDistance()
	{
		Do("load Level01", "wait 1");
		// At rest the rpm dial reads 0 and the drive dial stands at 102 degrees.
		Assert.Equal(0, Obj("rpmdial").transform.localEulerAngles.y);
		Turned(102, "drivedial");
		Do("hold drive 3");
		// The rpm dial turns 0.0372 degrees per rpm and the speed dial 1.2 per unit of speed, so
		// 3000 rpm reads about 111.6.
		Near(Car.MotorRPM * 0.0372f, Obj("rpmdial").transform.localEulerAngles.y, 1);
		Assert.True(Car.MotorRunning);
		Near(Car.CurrentSpeed * 1.2f, Obj("speeddial").transform.localEulerAngles.y, 0.1f);
		// The lowest distance drum turns back 0.36 degrees per unit of the whole distance mod 100:
		// at 1234.7 it reads 360 - 34 * 0.36 = 347.76.
		Near(360 - (int)Car.TotalDistance % 100 * 0.36f, Obj("digit0").transform.localEulerAngles.x, 0.1f);
		// Manual mode plus one page up turns the mode dial to 35 and the gear dial to -36.
		Do("key g", "key page up", "wait 1");
		Turned(35, "modedial");
		Turned(-36, "geardial");
	}
}
