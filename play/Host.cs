// The start: the host's part that Unity plays. It registers the scene table, loads build index 0
// ("Menu") and plays frames from typed commands, one a line, until the end of standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Turns text commands into game input: Main reads lines, Run splits each into words, and Command
/// sets Input's mouse or key state or sends messages, then plays Engine frames so the scripts react
/// before the next line.
/// </summary>
public static class Host
{
	/// <summary>
	/// Blank lines and lines starting with # are skipped. Every other line is echoed with "&gt; "
	/// before it runs, so the output reads as a transcript. The loop ends when ReadLine returns
	/// null at end of input.
	/// </summary>
	static void Main()
	{
		Engine.echo = true;
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
			Console.WriteLine("> " + line.Trim());
			Run(line);
		}
	}

	/// <summary>
	/// Order matters: Engine is reset before the scene table is registered, and the table must be
	/// registered before build index 0 is loaded by number. One frame then plays on the loaded
	/// scene.
	/// </summary>
	public static void Start()
	{
		Engine.Reset();
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.Frame();
	}

	static void Say(string line) { Engine.Print(line); }

	/// <summary>
	/// Uses the invariant culture so "0.5" parses the same on any machine. A bad string throws
	/// FormatException, which Run catches and reports.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>
	/// Never throws. It decides between coordinates and an object name, and whether a key has a
	/// duration.
	/// </summary>
	static bool IsNumber(string s)
	{
		float f;
		return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f);
	}

	/// <summary>
	/// Counts 0.02 s per frame, so 1 second gives 50 frames. Zero or negative seconds still play
	/// one frame, because the count is at least 1.
	/// </summary>
	public static void Frames(float seconds)
	{
		int n = Math.Max(1, (int)Math.Round(seconds / 0.02f));
		for (int i = 0; i < n; i++) Engine.Frame();
	}

	// An object by name: an active one first, else an inactive one.
	public static GameObject Find(string name)
	{
		// On a miss this prints a message and returns null, so every caller must check for null
		// before using the result.
		GameObject g = GameObject.Find(name) ?? Engine.objects.FirstOrDefault(o => o.name == name);
		if (g == null) Say("no object named " + name);
		return g;
	}

	// Where a tap on the object lands: the centre of its GUI texture, else of its collider on screen.
	static bool Point(string name, out Vector3 p)
	{
		p = Vector3.zero;
		GameObject g = Find(name);
		if (g == null) return false;
		if (g.guiTexture)
		{
			p = g.guiTexture.GetScreenRect().center;
			return true;
		}
		BoxCollider box = g.GetComponent<BoxCollider>();
		if (!box || !Camera.main)
		{
			Say(name + " has no GUI texture or collider to tap");
			return false;
		}
		// The collider's centre is local to the object, so it is rotated by the object's rotation
		// and added to its position before projection. Camera.main must exist for this to work. z
		// is cleared because a tap uses only x and y.
		p = Camera.main.WorldToScreenPoint(g.transform.position + g.transform.rotation * box.center);
		p.z = 0;
		return true;
	}

	public static void Run(string line)
	{
		// RemoveEmptyEntries makes repeated spaces count as one, so "tap  40 50" reads like "tap
		// 40 50".
		string[] a = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		try
		{
			// A missing word throws IndexOutOfRangeException and a bad number throws
			// FormatException. Both are reported and the session goes on; any other exception
			// propagates.
			Command(a[0], a);
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			Say("can't read '" + line.Trim() + "': see the README for the commands");
		}
	}

	static void Command(string verb, string[] a)
	{
		Vector3 p;
		switch (verb)
		{
			case "tap":
				// With at least three words and a number first, words 1 and 2 are pixel x and y.
				// Otherwise every word after the verb forms the name, so "tap Main Camera" works.
				if (a.Length >= 3 && IsNumber(a[1])) p = new Vector3(Number(a[1]), Number(a[2]), 0);
				else if (!Point(string.Join(" ", a, 1, a.Length - 1), out p)) return;
				Press(p, 0);
				break;
			case "hold":
				// The last word is always the duration. "hold 100 200 1.5" presses at (100, 200)
				// for 1.5 s, and "hold playbtn 2" presses on playbtn for 2 s, taking the name from
				// the words between.
				if (IsNumber(a[1])) p = new Vector3(Number(a[1]), Number(a[2]), 0);
				else if (!Point(string.Join(" ", a, 1, a.Length - 2), out p)) return;
				Press(p, Number(a[a.Length - 1]));
				break;
			case "drag":
				// Needs exactly the words x1 y1 x2 y2 seconds.
				Drag(new Vector3(Number(a[1]), Number(a[2]), 0), new Vector3(Number(a[3]), Number(a[4]), 0), Number(a[5]));
				break;
			case "key":
				// A trailing number is a duration only when there are at least three words, so
				// "key 5" holds the key named "5" instead of reading 5 as seconds.
				bool timed = a.Length > 2 && IsNumber(a[a.Length - 1]);
				string key = string.Join(" ", a, 1, a.Length - (timed ? 2 : 1));
				Input.keysHeld.Add(key);
				// The key is held for at least one frame, then removed. One more frame plays so
				// the scripts see it released.
				Frames(timed ? Number(a[a.Length - 1]) : 0);
				Input.keysHeld.Remove(key);
				Engine.Frame();
				break;
			case "wait":
				Frames(Number(a[1]));
				break;
			case "trigger":
			case "untrigger":
			case "collide":
				// Both objects must exist. The contact goes both ways, to x about y and to y about
				// x, and then one frame plays. The speed defaults to 10 and only shapes a collide.
				GameObject x = Find(a[1]), y = Find(a[2]);
				if (x == null || y == null) return;
				float speed = a.Length > 3 ? Number(a[3]) : 10;
				Contact(verb, x, y, speed);
				Contact(verb, y, x, speed);
				Engine.Frame();
				break;
			case "send":
				GameObject target = Find(a[1]);
				if (target == null) return;
				// This is only a warning; the message is still sent.
				if (!target.activeInHierarchy) Say(a[1] + " is inactive: messages don't reach it");
				target.SendMessage(a[2], a.Length > 3 ? Value(a[3]) : null);
				Engine.Frame();
				break;
			case "load":
				Application.LoadLevel(a[1]);
				Engine.Frame();
				break;
			case "show":
				GameObject shown = Find(string.Join(" ", a, 1, a.Length - 1));
				if (shown != null) Show(shown);
				break;
			case "gui":
				foreach (string drawn in GUI.drawn) Say(drawn);
				break;
			case "prefs":
				// Ordinal sorting gives a fixed order, with uppercase before lowercase.
				foreach (var pair in PlayerPrefs.all.OrderBy(pair => pair.Key, StringComparer.Ordinal)) Say(pair.Key + " = " + pair.Value);
				break;
			default:
				Say("unknown command '" + verb + "': tap, hold, drag, key, wait, trigger, untrigger, collide, send, load, show, gui, prefs");
				break;
		}
	}

	/// <summary>
	/// Tries int first, so "3" becomes an int, "3.5" a float, and anything else stays a string.
	/// </summary>
	static object Value(string s)
	{
		int i;
		if (int.TryParse(s, out i)) return i;
		return IsNumber(s) ? (object)Number(s) : s;
	}

	/// <summary>
	/// The mouse is held at p for the frames of the given time (one frame for 0), then released.
	/// One more frame shows the release.
	/// </summary>
	static void Press(Vector3 p, float seconds)
	{
		Input.mousePosition = p;
		Input.mouseHeld = true;
		Frames(seconds);
		Input.mouseHeld = false;
		Engine.Frame();
	}

	/// <summary>
	/// Presses at from for one frame, then moves in n equal steps ending exactly at to, since i/n
	/// reaches 1. For example, 0.1 s gives n = 5, at 20%, 40% and so on up to 100%. Then it
	/// releases.
	/// </summary>
	static void Drag(Vector3 from, Vector3 to, float seconds)
	{
		int n = Math.Max(1, (int)Math.Round(seconds / 0.02f));
		Input.mousePosition = from;
		Input.mouseHeld = true;
		Engine.Frame();
		for (int i = 1; i <= n; i++)
		{
			Input.mousePosition = Vector3.Lerp(from, to, (float)i / n);
			Engine.Frame();
		}
		Input.mouseHeld = false;
		Engine.Frame();
	}

	// Delivers a contact to the object's scripts and to its rigidbody's, as Unity's physics would.
	static void Contact(string kind, GameObject self, GameObject other, float speed)
	{
		Collider otherCollider = other.GetComponent<Collider>();
		object arg = otherCollider;
		// A trigger passes the other object's Collider, which is null if it has none. A collide
		// builds a Collision instead.
		string message = kind == "trigger" ? "OnTriggerEnter" : kind == "untrigger" ? "OnTriggerExit" : "OnCollisionEnter";
		if (kind == "collide")
		{
			Vector3 a = self.transform.position, b = other.transform.position;
			// relativeVelocity points from other toward self at the given speed, and the single
			// contact lies at the midpoint. With self at (0,0,0), other at (0,0,4) and speed 10,
			// this gives (0,0,-10) and a point at (0,0,2).
			arg = new Collision { gameObject = other, collider = otherCollider, relativeVelocity = (a - b).normalized * speed, contacts = new[] { new ContactPoint { point = (a + b) / 2 } } };
		}
		self.SendMessage(message, arg);
		Collider own = self.GetComponent<Collider>();
		Rigidbody body = own ? own.attachedRigidbody : null;
		// When self's collider belongs to a rigidbody on another object, that object gets the same
		// message. The inequality test keeps self from receiving it twice.
		if (body && body.gameObject != self) body.gameObject.SendMessage(message, arg);
	}

	static void Show(GameObject g)
	{
		// Prints a header line, then one line for each component except Transform.
		Say(g.name + (g.activeInHierarchy ? " active" : " inactive") + ", position " + g.transform.position + ", rotation " + g.transform.eulerAngles + ", scale " + g.transform.localScale);
		foreach (Component c in g.GetComponents<Component>())
		{
			if (c is Transform) continue;
			List<string> parts = new List<string>();
			// Climbs from the component's type through its base types, and stops before Component,
			// MonoBehaviour or Behaviour, so their inherited members are left out.
			for (Type t = c.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour) && t != typeof(Behaviour); t = t.BaseType)
			{
				// Static fields are listed only for types from assemblies other than Engine's.
				// Engine's own types show only instance state.
				BindingFlags which = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly | (t.Assembly == typeof(Engine).Assembly ? 0 : BindingFlags.Static);
				foreach (FieldInfo f in t.GetFields(which)) parts.Add(f.Name + "=" + Text(f.GetValue(f.IsStatic ? null : c)));
				foreach (PropertyInfo pr in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					if (pr.GetIndexParameters().Length == 0) parts.Add(pr.Name + "=" + Text(pr.GetValue(c)));
			}
			Say("  " + c.GetType().Name + ": " + string.Join(", ", parts));
		}
	}

	static string Text(object v)
	{
		// A destroyed Unity object tests false and prints as null.
		if (v == null || (v is UnityEngine.Object && !(UnityEngine.Object)v)) return "null";
		// The string test must come before the IEnumerable test, because a string is also
		// enumerable and would otherwise print as a list of characters.
		if (v is string) return "\"" + v + "\"";
		// Each item is formatted by this method in turn, so nested arrays, strings and objects
		// print the same way at every depth.
		if (v is IEnumerable) return "[" + string.Join(", ", ((IEnumerable)v).Cast<object>().Select(Text)) + "]";
		if (v is WheelData) return "{" + Text(((WheelData)v).col) + " " + ((WheelData)v).place + "}";
		return Convert.ToString(v, CultureInfo.InvariantCulture);
	}
}
