/*
 * Checks the course kit pieces in Level01: ports that count laps, the ghost that replays a lap,
 * the teleporter, props knocked loose by hard hits, and the r key that rights the car.
 */
using UnityEngine;
using Xunit;

public class KitTests : Play
{
	[Fact]
	public void PortsCountInOrderForTheCourseCarOnlyAndEachLaterFinishSpawnsAGhostOfTheLap()
	{
		// Ports count only in order and only for the truck, so port1 first, or port0 hit by prop,
		// stays unpassed.
		Do("load Level01", "wait 0.2", "trigger port1 truck");
		Assert.False(Obj("port1").GetComponent<JPort>().passed);
		Do("trigger port0 prop");
		Assert.False(Obj("port0").GetComponent<JPort>().passed);
		Do("trigger port0 truck");
		Assert.True(Obj("port0").GetComponent<JPort>().passed);
		Assert.Null(GameObject.Find("ghost(Clone)"));
		Assert.Equal(180, Obj("arrow").transform.eulerAngles.y, 1);
		// After a second lap the ghost starts at the origin, moves toward -z and is gone by 1.2 s.
		Do("trigger port1 truck", "trigger port2 truck", "hold drive 1", "trigger port0 truck");
		GameObject ghost = GameObject.Find("ghost(Clone)");
		Assert.NotNull(ghost);
		Assert.Equal(Vector3.zero, ghost.transform.position);
		Do("wait 0.6");
		Assert.True(ghost.transform.position.z < -0.1f);
		Do("wait 0.6");
		Assert.Null(GameObject.Find("ghost(Clone)"));
	}

	[Fact]
	public void TheTeleporterKeepsHeightAHardHitKnocksAPropLooseOnceAndRRightsTheCar()
	{
		Do("load Level01", "wait 0.2", "trigger teleporter truck");
		Assert.Equal(new Vector3(10, 0.1f, -70), Obj("truck").transform.position);
		// A hit of 3 leaves the prop kinematic; 12 frees it, removes JCollateralDamage and lifts
		// it to at least 0.5.
		Do("collide prop truck 3");
		Assert.True(Obj("prop").rigidbody.isKinematic);
		Do("collide prop truck 12");
		Assert.False(Obj("prop").rigidbody.isKinematic);
		Assert.Null(Obj("prop").GetComponent<JCollateralDamage>());
		Assert.True(Obj("prop").transform.position.y >= 0.5f);
		Do("collide crate truck");
		// r rights the car and keeps its heading: from Euler (30,90,40) it faces +x at height 1.1.
		Obj("truck").transform.rotation = Quaternion.Euler(30, 90, 40);
		Do("key r");
		Assert.True((Obj("truck").transform.forward - Vector3.right).magnitude < 0.001f);
		Assert.Equal(1.1f, Obj("truck").transform.position.y, 2);
	}
}
