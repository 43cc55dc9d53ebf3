// Stand-in for the Unity 4 player loop and its static services (UnityEngine): frames, messages found
// by name, scenes built by the host, Instantiate, coroutines, Invoke, the plain physics step, input
// set by the host, PlayerPrefs in memory, Resources, Application, Time, Screen and Debug.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> lines = new List<string>();
		public static readonly List<string> buildOrder = new List<string>();
		public static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		// The host's scene table: the builder of a scene name, or null where there is none.
		public static Func<string, Action> sceneFor;
		public static bool echo;
		// While set, new objects are prefabs: outside the scene, never awoken or updated.
		public static bool makingPrefab;

		static bool building;
		static string pendingLevel;
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<float, KeyValuePair<MonoBehaviour, string>>> invokes = new List<KeyValuePair<float, KeyValuePair<MonoBehaviour, string>>>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void Print(string line)
		{
			lines.Add(line);
			if (echo) Console.WriteLine(line);
		}

		public static void Reset()
		{
			foreach (GameObject g in objects) g.destroyed = true;
			objects.Clear();
			coroutines.Clear();
			invokes.Clear();
			doomed.Clear();
			lines.Clear();
			buildOrder.Clear();
			resources.Clear();
			pendingLevel = null;
			sceneFor = null;
			PlayerPrefs.values.Clear();
			Time.time = 0;
			Time.frameCount = 0;
			Time.timeScale = 1;
			Input.mouseHeld = false;
			Input.keysHeld.Clear();
			Input.EndFrame();
			AudioListener.volume = 1;
			Application.loadedLevelName = "";
			Application.loadedLevel = 0;
			GUI.drawn.Clear();
			iTween.clear();
		}

		// One frame of 0.02 s of game time times Time.timeScale.
		public static void Frame()
		{
			Time.frameCount++;
			if (pendingLevel != null) LoadPending();
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			RunStarts();
			// FixedUpdate and the physics step run exactly once per frame here, and not at all
			// while timeScale is zero, whereas Unity runs them as many times as
			// Time.fixedDeltaTime fits into the elapsed game time.
			if (Time.timeScale > 0)
			{
				Broadcast("FixedUpdate");
				PhysicsStep(Time.deltaTime);
			}
			if (Input.GetMouseButtonDown(0)) MouseDown();
			RunStarts();
			Broadcast("Update");
			RunCoroutines();
			RunInvokes();
			iTween.step(Time.deltaTime);
			GUI.drawn.Clear();
			// OnGUI is called once per frame here, whereas Unity calls it at least twice a frame,
			// for layout and repaint, and again for each input event.
			Broadcast("OnGUI");
			FlushDestroy();
			Input.EndFrame();
		}

		internal static void LoadLevel(string name)
		{
			if (name == null || sceneFor == null || sceneFor(name) == null)
			{
				Print("error: scene '" + name + "' couldn't be loaded: it is not in the build");
				return;
			}
			pendingLevel = name;
		}

		static void LoadPending()
		{
			string name = pendingLevel;
			pendingLevel = null;
			foreach (GameObject g in objects.ToArray()) DestroyNow(g);
			coroutines.Clear();
			invokes.Clear();
			iTween.clear();
			int index = buildOrder.IndexOf(name);
			if (index < 0) index = buildOrder.FindIndex(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
			if (index < 0)
			{
				buildOrder.Add(name);
				index = buildOrder.Count - 1;
			}
			Application.loadedLevelName = buildOrder[index];
			Application.loadedLevel = index;
			Print("scene: " + buildOrder[index]);
			building = true;
			try { sceneFor(name)(); }
			finally { building = false; }
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null) AwakeHierarchy(g);
		}

		internal static void Added(Component c)
		{
			if (!building && c.owner.inScene && c.owner.activeInHierarchy) Awake(c);
		}

		static void Awake(Component c)
		{
			if (c.awoken || c is Transform) return;
			c.awoken = true;
			Call(c, "Awake", null);
		}

		internal static void AwakeHierarchy(GameObject g)
		{
			if (building || !g.inScene || !g.activeInHierarchy) return;
			foreach (Component c in g.components.ToArray()) Awake(c);
			foreach (Transform child in g.transform.children.ToArray()) AwakeHierarchy(child.gameObject);
		}

		static MethodInfo Method(Type type, string name)
		{
			MethodInfo found;
			if (methods.TryGetValue((type, name), out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			methods[(type, name)] = found;
			return found;
		}

		// Calls a message on one script, as Unity does: by name, on the most derived class first.
		// A script's exception is printed and the frame goes on.
		internal static void Call(Component c, string name, object arg)
		{
			if (!(c is MonoBehaviour)) return;
			MethodInfo m = Method(c.GetType(), name);
			if (m == null) return;
			try
			{
				object result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { arg });
				if (result is IEnumerator) StartCoroutine((MonoBehaviour)c, (IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Print("exception: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + c.GetType().Name + "." + name);
			}
		}

		static void Broadcast(string name)
		{
			foreach (GameObject g in objects.ToArray())
			{
				foreach (Component c in g.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && !b.destroyed && b.enabled && b.started && g.activeInHierarchy) Call(b, name, null);
				}
			}
		}

		static void RunStarts()
		{
			foreach (GameObject g in objects.ToArray())
			{
				foreach (Component c in g.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null || b.started || b.destroyed || !b.enabled || !g.activeInHierarchy) continue;
					Awake(b);
					b.started = true;
					Call(b, "Start", null);
				}
			}
		}

		static void MouseDown()
		{
			Vector3 p = Input.mousePosition;
			GUITexture top = null;
			foreach (GameObject g in objects)
			{
				GUITexture t = g.guiTexture;
				if (t && t.enabled && t.HitTest(p) && (top == null || g.transform.position.z > top.transform.position.z)) top = t;
			}
			if (top)
			{
				top.gameObject.SendMessage("OnMouseDown");
				return;
			}
			Camera cam = Camera.main;
			RaycastHit hit;
			// The raycast sees only box colliders, so only they can receive OnMouseDown here,
			// whereas Unity sends it to objects with any kind of collider.
			if (cam && Physics.Raycast(cam.ScreenPointToRay(p), out hit, float.PositiveInfinity))
				hit.transform.gameObject.SendMessage("OnMouseDown");
		}

		// Each body that isn't kinematic moves along its forward axis by its wheels' torque over
		// their radius (against brake torque) and by forces added, damped by drag, and turns about
		// y by its steered wheels' angle in proportion to speed. Wheel rpm follows that speed.
		static void PhysicsStep(float dt)
		{
			foreach (GameObject g in objects.ToArray())
			{
				Rigidbody rb = g.rigidbody;
				if (!rb || rb.isKinematic || !g.activeInHierarchy) continue;
				WheelCollider[] wheels = rb.GetComponentsInChildren<WheelCollider>();
				Vector3 forward = rb.transform.forward;
				float push = 0, brake = 0, steer = 0;
				foreach (WheelCollider w in wheels)
				{
					push += w.motorTorque / w.radius;
					brake += Mathf.Abs(w.brakeTorque) / w.radius;
					if (Mathf.Abs(w.steerAngle) > Mathf.Abs(steer)) steer = w.steerAngle;
				}
				Vector3 v = rb.velocity + (forward * push + rb.force) * (dt / rb.mass);
				float along = Vector3.Dot(v, forward);
				float slowed = Mathf.Max(0, Mathf.Abs(along) - brake * dt / rb.mass) * Math.Sign(along);
				v = (v + forward * (slowed - along)) / (1 + rb.drag * dt);
				rb.velocity = v;
				rb.force = Vector3.zero;
				along = Vector3.Dot(v, forward);
				rb.transform.position = rb.transform.position + v * dt;
				rb.transform.rotation = Quaternion.Euler(0, steer * along * dt * 0.1f, 0) * rb.transform.rotation;
				foreach (WheelCollider w in wheels) w.rpm = along / (2 * Mathf.PI * w.radius) * 60;
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e)
			{
				Print("exception: " + e.GetType().Name + ": " + e.Message + " in a coroutine of " + c.owner.GetType().Name);
				more = false;
			}
			if (!more)
			{
				coroutines.Remove(c);
				return;
			}
			// Any yielded value other than WaitForSeconds, including a nested coroutine, resumes
			// after one frame here, whereas Unity waits for a yielded coroutine to finish first.
			WaitForSeconds w = c.routine.Current as WaitForSeconds;
			c.resumeAt = Time.time + (w != null ? w.seconds : 0);
			c.resumeFrame = Time.frameCount + 1;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!coroutines.Contains(c)) continue;
				if (!c.owner || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
				else if (Time.frameCount >= c.resumeFrame && Time.time >= c.resumeAt - 0.0001f) Step(c);
			}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay)
		{
			invokes.Add(new KeyValuePair<float, KeyValuePair<MonoBehaviour, string>>(Time.time + delay, new KeyValuePair<MonoBehaviour, string>(owner, method)));
		}

		static void RunInvokes()
		{
			foreach (var i in invokes.ToArray())
			{
				if (Time.time < i.Key - 0.0001f) continue;
				invokes.Remove(i);
				if (i.Value.Key) Call(i.Value.Key, i.Value.Value, null);
			}
		}

		internal static void Destroy(Object o)
		{
			if (!doomed.Contains(o)) doomed.Add(o);
		}

		/// <summary>
		/// Neither this path nor DestroyNow sends OnDisable or OnDestroy to the scripts it removes,
		/// whereas Unity sends both.
		/// </summary>
		static void FlushDestroy()
		{
			foreach (Object o in doomed.ToArray())
			{
				Component c = o as Component;
				if (c != null)
				{
					c.destroyed = true;
					c.owner.components.Remove(c);
				}
				else if (o is GameObject) DestroyNow((GameObject)o);
			}
			doomed.Clear();
		}

		static void DestroyNow(GameObject g)
		{
			foreach (Transform child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			objects.Remove(g);
		}

		// Clones the whole hierarchy. References into it, also inside arrays and serializable
		// classes, point at the clones; the others stay. Scripts keep their public fields.
		internal static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			bool prefab = makingPrefab;
			makingPrefab = false;
			GameObject copy = CloneTree(source, null, map);
			makingPrefab = prefab;
			copy.name = source.name + "(Clone)";
			copy.transform.lp = source.transform.position;
			copy.transform.lr = source.transform.rotation;
			foreach (var pair in new List<KeyValuePair<object, object>>(map))
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			AwakeHierarchy(copy);
			return (Object)map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject g = new GameObject(source.name);
			g.tag = source.tag;
			g.activeSelfFlag = source.activeSelfFlag;
			map[source] = g;
			map[source.transform] = g.transform;
			g.transform.lp = source.transform.lp;
			g.transform.lr = source.transform.lr;
			g.transform.localScale = source.transform.localScale;
			if (parent != null)
			{
				g.transform.parentT = parent;
				parent.children.Add(g.transform);
			}
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.owner = g;
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, g.transform, map);
			return g;
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
			{
				bool engine = t.Assembly == typeof(Engine).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if ((engine || f.IsPublic) && !f.IsInitOnly) f.SetValue(to, Remap(f.GetValue(from), map));
			}
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value == null) return null;
			object mapped;
			if (value is Object) return map.TryGetValue(value, out mapped) ? mapped : value;
			Array array = value as Array;
			if (array != null)
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			Type type = value.GetType();
			if (type.IsClass && Attribute.IsDefined(type, typeof(SerializableAttribute)) && type != typeof(string) && type.Assembly != typeof(Engine).Assembly && type.Assembly != typeof(object).Assembly)
			{
				object copy = Activator.CreateInstance(type);
				CopyFields(value, copy, map);
				return copy;
			}
			// A List<T> comes from the core library and is no array, so it is returned unchanged
			// here and the clone shares the original's list, whereas Unity gives the clone its own
			// copy.
			return value;
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static int loadedLevel;

		// Takes effect at the start of the next frame.
		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		public static void LoadLevel(int index) { Engine.LoadLevel(Engine.buildOrder[index]); }
		public static void OpenURL(string url) { Engine.Print("url: " + url); }
	}

	public static class Time
	{
		public static float time, deltaTime;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount;
	}

	public static class Screen
	{
		/// <summary>
		/// This size is fixed, whereas Unity reports the size of the actual window or device.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow }

	public struct Touch
	{
		public Vector2 position;
	}

	// Set by the host each frame: the pointer, whether the mouse is held and the keys held, by name.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static readonly HashSet<string> keysHeld = new HashSet<string>();
		public static bool multiTouchEnabled;
		static bool wasHeld;
		static HashSet<string> keysBefore = new HashSet<string>();

		/// <summary>
		/// No touch ever arrives here, whereas Unity reports the fingers on a touch screen.
		/// </summary>
		public static int touchCount { get { return 0; } }
		public static Touch[] touches { get { return new Touch[0]; } }

		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseHeld && !wasHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !mouseHeld && wasHeld; }
		public static bool GetKey(string name) { return keysHeld.Contains(name); }
		public static bool GetKeyDown(string name) { return keysHeld.Contains(name) && !keysBefore.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetKey(key.ToString().Replace("Arrow", "").ToLowerInvariant()); }

		public static float GetAxis(string axis)
		{
			// Only Horizontal is read here, jumping straight to -1, 0 or 1 from the arrow keys,
			// whereas Unity's default axes ramp with sensitivity and gravity and also define
			// Vertical.
			return axis == "Horizontal" ? (GetKey("right") ? 1 : 0) - (GetKey("left") ? 1 : 0) : 0;
		}

		internal static void EndFrame()
		{
			wasHeld = mouseHeld;
			keysBefore = new HashSet<string>(keysHeld);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static IEnumerable<KeyValuePair<string, object>> all { get { return values; } }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			Object o;
			return Engine.resources.TryGetValue(path, out o) ? o : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }
	}

	public static class Handheld
	{
		public static void Vibrate() { Engine.Print("vibrate"); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
