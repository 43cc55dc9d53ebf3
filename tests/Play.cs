using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as the start does: a reset engine, the game's statics as at launch, billing
// unpaid, and the Menu loaded. Then it plays the start's commands.
public abstract class Play
{
	static Dictionary<FieldInfo, object> launch;

	protected Play()
	{
		IEnumerable<FieldInfo> statics = typeof(JCar).Assembly.GetTypes()
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly);
		if (launch == null) launch = statics.ToDictionary(f => f, f => f.GetValue(null));
		foreach (var pair in launch) pair.Key.SetValue(null, pair.Value);
		AdNetwork.interstitials = AdNetwork.houseAds = 0;
		Prime31.GoogleIAB.testApproves = false;
		Prime31.GoogleIAB.owned.Clear();
		Prime31.GoogleIABManager.reset();
		Host.Start();
	}

	protected static void Do(params string[] commands)
	{
		foreach (string c in commands) Host.Run(c);
		Assert.DoesNotContain(Engine.lines, l => l.StartsWith("exception") || l.StartsWith("no object"));
	}

	protected static GameObject Obj(string name) { return Host.Find(name); }
	protected static bool Shown(string name) { return Obj(name).activeInHierarchy; }
	protected static string Scene { get { return Application.loadedLevelName; } }
	protected static Vector3 At(string name) { return Obj(name).transform.localPosition; }
	protected static JControlledCar Car { get { return Obj("truck").GetComponent<JControlledCar>(); } }
	protected static int Count(string line) { return Engine.lines.Count(l => l.StartsWith(line)); }

	protected static void Near(float expected, float actual, float within = 0.01f)
	{
		Assert.InRange(actual, expected - within, expected + within);
	}

	// Both sensors into each stop's zones in turn, and out when it is served.
	protected static void ServeStops()
	{
		for (int i = 1; i <= 3; i++)
			Do("trigger front checkfront" + i, "trigger back checkback" + i, "wait 6.1", "untrigger front checkfront" + i, "untrigger back checkback" + i);
	}
}
