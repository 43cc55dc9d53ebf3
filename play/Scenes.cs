// The host's scene table: what Unity's scenes and prefabs would hold, built in code. Objects carry
// the names the scripts look up; the art is blank placeholders.
using System;
using UnityEngine;

/// <summary>
/// Builds scenes in code. Register fills Engine's build order, its resources and its scene lookup.
/// Each builder creates its objects by name and wires the scripts' public fields to them.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The two level-select names differ only in case. SceneFor's exact match therefore runs first:
	/// "levelselection" written in lowercase falls to the case-insensitive search, which returns
	/// LEVELSELECTION because it comes earlier in this array.
	/// </summary>
	static readonly string[] buildOrder = { "Menu", "settingsnew", "Store", "Loading", "TruckSelection", "LEVELSELECTION", "Levelselection", "levels", "levelcomplete", "gameWin", "levelfail" };
	static readonly string[] art = { "frame", "startBtn", "camera", "rotate", "rotate1", "pause1", "d1", "d2", "d3", "gearforward", "gearreverse" };

	public static void Register()
	{
		Engine.buildOrder.AddRange(buildOrder);
		// Each name becomes a blank Texture2D stored under that name. This lets
		// Resources.Load("gearforward") in Level find something.
		foreach (string name in art) Engine.resources[name] = new Texture2D(name);
		Engine.resources["ALLSTAR4_2"] = new Font("ALLSTAR4_2");
		// makingPrefab is raised only while the five buses Bus1 to Bus5 are built, then lowered
		// again.
		Engine.makingPrefab = true;
		for (int i = 1; i <= 5; i++) Engine.resources["Bus" + i] = Bus("Bus" + i);
		Engine.makingPrefab = false;
		Engine.sceneFor = SceneFor;
	}

	// A scene's builder: the exact name first, then without regard to case; any "level" and a
	// number from 1 to 50 is the driving scene for that number.
	static Action SceneFor(string name)
	{
		string known = Array.Find(buildOrder, n => n == name) ?? Array.Find(buildOrder, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
		int number;
		// This runs only when no build-order name matches. "level7", "LEVEL7" and "level07" all
		// give Level(7). "level0", "level51" and "level" fall through and return null.
		if (known == null && name.Length > 5 && name.Substring(0, 5).ToLowerInvariant() == "level" && int.TryParse(name.Substring(5), out number) && number >= 1 && number <= 50)
			return () => Level(number);
		switch (known)
		{
			case "Menu": return Menu;
			case "settingsnew": return Settings;
			case "Store": return Store;
			case "Loading": return () => Obj("Loading", 0, 0).AddComponent<Loading>();
			case "TruckSelection": return TruckSelection;
			case "LEVELSELECTION": return LevelManagerScene;
			case "Levelselection": return LevelselectionScene;
			case "levels": return () => Obj("levels", 0, 0).AddComponent<levels>();
			case "levelcomplete": return LevelComplete;
			case "gameWin": return GameWin;
			case "levelfail": return LevelFail;
		}
		return null;
	}

	static GameObject Obj(string name, float x, float y, float z = 0, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		// The position is set after parenting, so x, y and z are relative to the parent when there
		// is one.
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static GameObject Box(string name, float x, float y, float z = 0, GameObject parent = null, float w = 2, float h = 1, float d = 1)
	{
		GameObject g = Obj(name, x, y, z, parent);
		// The default collider is 2 wide, 1 high and 1 deep.
		g.AddComponent<BoxCollider>().size = new Vector3(w, h, d);
		return g;
	}

	static GameObject Button(string name, float x, float y, GameObject parent = null)
	{
		GameObject g = Box(name, x, y, 0, parent);
		// The collider lets a tap by name find this button on screen through Point, and Onbtnclick
		// gives the button its script.
		g.AddComponent<Onbtnclick>();
		return g;
	}

	// A GUI texture at screen fractions (x, y), with z its place in front.
	static GUITexture Tex(string name, float x, float y, float z, GameObject parent = null, float w = 100, float h = 100)
	{
		GUITexture t = Obj(name, x, y, z, parent).AddComponent<GUITexture>();
		// The inset gives the texture its size of w by h pixels at offset 0,0.
		t.pixelInset = new Rect(0, 0, w, h);
		return t;
	}

	static TextMesh Text(string name, float x, float y, GameObject parent = null)
	{
		// z is -1, a unit in front of the parent's plane.
		return Obj(name, x, y, -1, parent).AddComponent<TextMesh>();
	}

	static GameObject MainCamera()
	{
		GameObject cam = Obj("Main Camera", 0, 0, -10);
		// The MainCamera tag is what Camera.main finds. Host's Point needs it to tap objects that
		// have only a collider.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		return cam;
	}

	static void Menu()
	{
		MainCamera();
		menu m = Obj("menu", 0, 0).AddComponent<menu>();
		m.playbtn = Button("playbtn", 0, 1);
		m.settingsbtn = Button("settingsbtn", 0, -0.5f);
		m.storebtn = Button("storebtn", 0, -2);
		m.moregamesbtnmenu = Button("moregamesbtnmenu", 6, -4);
		m.gameTitle = Obj("gameTitle", 0, 3.5f);
		m.gameTitle.AddComponent<Renderer>();
		// The title gets a Renderer and a Pop with StartAnimation on.
		m.gameTitle.AddComponent<Pop>().StartAnimation = true;
	}

	static void Settings()
	{
		MainCamera();
		settings s = Obj("settings", 0, 0).AddComponent<settings>();
		s.homebtn = Button("homebtn", -6, 3.5f);
		s.moregamesbtn = Button("moregamesbtn", 6, 3.5f);
		s.soundbtn = Box("soundbtn", 0, 0);
		// The sound button is a plain Box with mute added, not a Button, so it has no Onbtnclick.
		s.soundbtn.AddComponent<mute>();
	}

	static void Store()
	{
		MainCamera();
		Store s = Obj("Store", 0, 0).AddComponent<Store>();
		s.homebtn = Button("homebtn", -6, 4);
		s.unlockbuses = Button("unlockbuses", 0, 2);
		s.unlocklevels = Button("unlocklevels", 0, 0.5f);
		s.unlockall = Button("unlockall", 0, -1);
		s.noads = Button("noads", 0, -2.5f);
		// AndroidInApps is the script that stores NoAdsDone, which GameConfigs reads.
		Obj("AndroidInApps", 0, 0).AddComponent<AndroidInApps>();
	}

	static void TruckSelection()
	{
		MainCamera();
		SelectCar sc = Obj("SelectCar", 0, 0).AddComponent<SelectCar>();
		// increase must be set before the loop below, which spaces the buses by it.
		sc.increase = 10;
		sc.Bikes = Obj("Bikes", 0, 0);
		sc.homebtn = Button("homebtn", -7, 4);
		sc.moregamesbtn = Button("moregamesbtn", 7, 4);
		// The arrows are stored in no field. They are found only by their names.
		Button("arrrowright", 7, -3);
		Button("arrrowleft", -7, -3);
		selectedBikeData d = Obj("selectedBikeData", 0, 0).AddComponent<selectedBikeData>();
		GameObject[] buses = new GameObject[6];
		// Slot 0 is left unused so the indices match the names. The buses sit 10 units apart along
		// x under Bikes: bus1 at 0, bus3 at 20 and bus5 at 40.
		for (int i = 1; i <= 5; i++) buses[i] = Box("bus" + i, (i - 1) * sc.increase, 0, 0, sc.Bikes, 4, 2);
		d.bus1 = buses[1]; d.bus2 = buses[2]; d.bus3 = buses[3]; d.bus4 = buses[4]; d.bus5 = buses[5];
		// Only buses 3 to 5 get a lock and a text as children.
		d.lock3 = Obj("lock3", 0, 0, -1, buses[3]);
		d.lock4 = Obj("lock4", 0, 0, -1, buses[4]);
		d.lock5 = Obj("lock5", 0, 0, -1, buses[5]);
		d.truck3txt = Text("truck3txt", 0, -1.5f, buses[3]).gameObject;
		d.truck4txt = Text("truck4txt", 0, -1.5f, buses[4]).gameObject;
		d.truck5txt = Text("truck5txt", 0, -1.5f, buses[5]).gameObject;
		d.shareimg = Button("shareicon", 6, -1);
		d.sharetxt = Text("sharetxt", 6, -2).gameObject;
	}

	// Tiles of a level page: five a row, two rows.
	static GameObject Tile(string name, int k, float pageX, GameObject parent)
	{
		// For k from 0 to 9, column k % 5 places x from pageX - 4 to pageX + 4 in steps of 2, and
		// k < 5 picks the upper row. For example, k = 7 gives x = pageX and y = -1.5.
		return Box(name, pageX - 4 + 2 * (k % 5), k < 5 ? 1.5f : -1.5f, 0, parent, 1.5f, 2);
	}

	static void LevelManagerScene()
	{
		MainCamera();
		LevelManager lm = Obj("LevelManager", 0, 0).AddComponent<LevelManager>();
		lm.LevelsManager = Obj("LevelsManager", 0, 0);
		// Fifty tiles fill five pages of ten, each page 13 units further along x. Level 23 has k =
		// 2 and pageX = 26, so it sits at x = 26, y = 1.5.
		for (int n = 1; n <= 50; n++) Tile("level" + n, (n - 1) % 10, 13 * ((n - 1) / 10), lm.LevelsManager);
		// The next and previous buttons are plain boxes without Onbtnclick, unlike homebtn.
		lm.NextButton = Box("nextbtn", 7.5f, -4);
		lm.PrevButton = Box("prevbtn", -7.5f, -4);
		Button("homebtn", -7.5f, 4);
	}

	static void LevelselectionScene()
	{
		MainCamera();
		Levelselection ls = Obj("Levelselection", 0, 0).AddComponent<Levelselection>();
		ls.levels = Obj("levels", 0, 0);
		ls.homebtn = Button("homebtn", -7, 4);
		ls.moregamesbtn = Button("moregamesbtn", 7, 4);
		for (int n = 1; n <= 10; n++)
		{
			GameObject tile = Tile("level" + n, n - 1, 0, ls.levels);
			// Level 1 has no lock. Tiles 2 to 10 get a child lockN, set by reflection on
			// Levelselection's public field of the same name. If that field is missing, GetField
			// returns null and SetValue throws.
			if (n > 1) typeof(Levelselection).GetField("lock" + n).SetValue(ls, Obj("lock" + n, 0, 0, -1, tile));
		}
	}

	static void LevelComplete()
	{
		MainCamera();
		Levelcomplete lc = Obj("Levelcomplete", 0, 0).AddComponent<Levelcomplete>();
		lc.homebtn = Button("homebtn", -4, -3);
		lc.moregamesbtn = Button("moregamesbtn", 4, -3);
		lc.nextbtn = Button("lcnextbtn", 0, -3);
		lc.scoretxt = Text("scoretxt", 0, 1);
		lc.totalscoretxt = Text("totalscoretxt", 0, 0);
	}

	static void GameWin()
	{
		MainCamera();
		gameWin gw = Obj("gameWin", 0, 0).AddComponent<gameWin>();
		gw.homebtn = Button("homebtn", -4, -6);
		gw.moregamesbtn = Button("moregamesbtn", 4, -6);
		gw.star1 = Obj("star1", -2, 1.5f, -5);
		gw.star2 = Obj("star2", 0, 1.5f, -5);
		gw.star3 = Obj("star3", 2, 1.5f, -5);
		gw.Wintitle = Obj("Wintitle", 0, 6);
		gw.scoretxt = Text("scoretxt", 0, 0);
		gw.totalscoretxt = Text("totalscoretxt", 0, -1);
	}

	static void LevelFail()
	{
		MainCamera();
		levelfail lf = Obj("levelfail", 0, 0).AddComponent<levelfail>();
		lf.homebtn = Button("homebtn", -4, -2);
		lf.moregamesbtn = Button("moregamesbtn", 4, -2);
		lf.replaybtn = Button("replaybtn", 0, -2);
	}

	// The driving scene of a level number. The bus drives toward -z; its stops lie along it.
	static void Level(int number)
	{
		GameObject cam = MainCamera();
		cam.AddComponent<newsmoothfollow>();
		// The 1000 by 1000 box is a child of the camera, 50 units along its local z, so it moves
		// with the camera.
		Box("backdrop", 0, 0, 50, cam, 1000, 1000, 1);
		Obj("Introcam", 0, 10, 20);
		Tex("driver", 0, 0, 1);
		Obj("Playerpos", 0, 0, 0);
		Obj("Driverposition1", 0, 8, 10);

		Obj("Health", 0.02f, 0.82f).AddComponent<GUIText>().text = "Health";
		Tex("skip", 0, 0, 0);
		Tex("cameraborder", 0, 0.6f, 3);
		Obj("Rearcamera", 0, 2, 6).AddComponent<Camera>();
		Tex("board", 0.45f, 0.9f, 3);
		Tex("pause", 0.93f, 0.85f, 3);
		Tex("damagebar", 0.02f, 0.9f, 3);
		GUITexture pause = Tex("pausescreen", 0, 0.5f, 4);
		pause.gameObject.AddComponent<pausescreen>();
		// The pause screen's buttons are its children. Only mute carries a script.
		foreach (string b in new[] { "retry", "home", "close", "pausetitle" }) Tex(b, 0, 0, 1, pause.gameObject);
		Tex("mute", 0, 0, 1, pause.gameObject).gameObject.AddComponent<mute>();

		multitouch mt = Obj("multitouch", 0, 0).AddComponent<multitouch>();
		GameObject controls = Obj("NewPlayareabtns", 0, 0);
		// multitouch holds the drive and brake textures. The steering wheel and gear lever report
		// through static fields: steerworking.wheelAngle and changetexture's flags.
		mt.GDrivee = Tex("drive", 0.85f, 0.1f, 3, controls);
		mt.Gbrake = Tex("brake", 0.72f, 0.1f, 3, controls);
		Tex("steer", 0.05f, 0.1f, 3, controls, 200, 200).gameObject.AddComponent<steerworking>();
		changetexture lever = Tex("gear", 0.3f, 0.1f, 3, controls, 80, 160).gameObject.AddComponent<changetexture>();
		lever.forwardTex = (Texture2D)Resources.Load("gearforward");
		lever.reverseTex = (Texture2D)Resources.Load("gearreverse");

		// Stops 1 to 3 sit at z = -20, -40 and -60. Each has front and back zones 4 units either
		// side, at z -24 and -16 for stop 1. Their "checkfront" and "checkback" prefixes are what
		// frontcheck and backcheck record. Each crowd waits 5 units to the side, and moveto
		// matches its stop number against JControlledCar's dest flags.
		for (int i = 1; i <= 3; i++)
		{
			GameObject stop = Obj("destinationpoint" + i, 0, 0, -20 * i);
			Box("checkfront" + i, 0, 0, -4, stop, 4, 3, 2);
			Box("checkback" + i, 0, 0, 4, stop, 4, 3, 2);
			moveto crowd = Obj("crowd" + i, 5, 0, -20 * i).AddComponent<moveto>();
			crowd.stop = i;
			crowd.speed = 5;
		}
		// The "checkfrontfinal" and "checkbackfinal" names keep the same prefixes, so the sensors
		// record the final stop too.
		GameObject final = Obj("finalstop", 0, 0, -80);
		Box("checkfrontfinal", 0, 0, -4, final, 4, 3, 2);
		Box("checkbackfinal", 0, 0, 4, final, 4, 3, 2);

		for (int i = 1; i <= 4; i++)
		{
			// The triggers sit at z = -10, -30, -50 and -70, between the stops. Each obstacle
			// waits 5 units further on at x = 8 and crosses to x = -8 once its wpobstacle flag for
			// trigger i is set.
			float z = -10 - 20 * (i - 1);
			Box("bus" + i + "trig", 0, 0, z, null, 6, 3, 1);
			wpobstacle o = Box("wpobstacle" + i, 8, 0, z - 5).AddComponent<wpobstacle>();
			o.trigger = i;
			o.points = new[] { Obj("wpobstacle" + i + "end", -8, 0, z - 5).transform };
		}
		Box("obstacle", 3, 0, -45);
		Box("water", -12, 0, -50, null, 8, 1, 8).tag = "water";
		Box("character1", 4, 0, -65).tag = "character1";
		// Reaching waypoint2, the last point, sets waypoints.islanded.
		waypoints w = Obj("waypoints", 40, 20, -100).AddComponent<waypoints>();
		w.speed = 10;
		w.points = new[] { Obj("waypoint1", 20, 10, -60).transform, Obj("waypoint2", 10, 0, -40).transform };

		if (number >= 3 && number <= 5)
		{
			GameObject holder = Obj("LoadLevel0" + number, 0, 0);
			// Only levels 3 to 5 get a holder.
			Component c = number == 3 ? holder.AddComponent<LoadLevel03>() : number == 4 ? (Component)holder.AddComponent<LoadLevel04>() : holder.AddComponent<LoadLevel05>();
			for (int i = 1; i <= 10; i++)
			{
				// Fields are filled by reflection from number * 10 - 10 + i: Level21 to Level30
				// for level 3, up to Level41 to Level50 for level 5.
				string stage = "Level" + (number * 10 - 10 + i);
				c.GetType().GetField(stage).SetValue(c, Obj(stage, 0, 0));
			}
		}
	}

	static WheelData Wheel(string name, float x, float z, JWheelType place, GameObject truck)
	{
		WheelData w = new WheelData();
		// The wheel collider is a child of truck at (x, 0, z).
		w.col = Obj(name, x, 0, z, truck).AddComponent<WheelCollider>();
		w.place = place;
		return w;
	}

	// A bus prefab: "truck" with its wheels, sensors, door, lights and dashboard, and beside it the
	// car kit's course, so that their references resolve when it is instantiated.
	static GameObject Bus(string name)
	{
		GameObject root = Obj(name, 0, 0);
		// The truck's front faces -z. That matches the front sensor at z = -5, the back sensor at
		// z = +5, and the front wheels at -3.5.
		GameObject truck = Box("truck", 0, 0, 0, root, 2.5f, 3, 10);
		Rigidbody rb = truck.AddComponent<Rigidbody>();
		rb.mass = 500;
		rb.isKinematic = true;
		JControlledCar car = truck.AddComponent<JControlledCar>();
		// The front pair steers and the back pair is driven, because JCar's wheelDrive defaults to
		// Back.
		car.wheels = new[] {
			Wheel("wheelFL", -1, -3.5f, JWheelType.Front, truck), Wheel("wheelFR", 1, -3.5f, JWheelType.Front, truck),
			Wheel("wheelBL", -1, 3.5f, JWheelType.Back, truck), Wheel("wheelBR", 1, 3.5f, JWheelType.Back, truck) };
		Box("front", 0, 0, -5, truck).AddComponent<frontcheck>();
		Box("back", 0, 0, 5, truck).AddComponent<backcheck>();
		Obj("dooropen", 1.5f, 0, -3, truck);
		Obj("doorclose", 1.5f, 0, -3, truck);
		Obj("buslights", 0, 1, -5, truck);
		Obj("Driverposition", 0.5f, 2, -4, truck);
		GameObject dash = Obj("dashboard", 0, 1.5f, -4.5f, truck);
		Obj("drivedial", 0, 0, 0, dash).AddComponent<JDisplayDrive>().car = car;
		Obj("geardial", 0, 0, 0, dash).AddComponent<JDisplayGear>().car = car;
		Obj("modedial", 0, 0, 0, dash).AddComponent<JDisplayGearMode>().car = car;
		Obj("rpmdial", 0, 0, 0, dash).AddComponent<JDisplayRPM>().car = car;
		JDisplaySpeed speed = Obj("speeddial", 0, 0, 0, dash).AddComponent<JDisplaySpeed>();
		speed.car = car;
		speed.dials = new Transform[8];
		// Eight digit transforms, 0.1 apart in x, fill JDisplaySpeed's dials.
		for (int i = 0; i < 8; i++) speed.dials[i] = Obj("digit" + i, i * 0.1f, 0, 0, speed.gameObject).transform;
		JRecordRoute record = truck.AddComponent<JRecordRoute>();
		// JRecordRoute reads car on every physics step, so car is set here, before any step runs.
		record.car = car;
		truck.AddComponent<JFlipBack>();

		GameObject course = Obj("course", 0, 0, 0, root);
		JFinish finish = course.AddComponent<JFinish>();
		finish.who = rb;
		finish.ports = new JPort[3];
		for (int i = 0; i < 3; i++)
		{
			// The ports lie 25 apart along -z, at -15, -40 and -65. nr is the index that
			// JFinish.PassPort compares with the next expected port, wrapping from 2 back to 0.
			finish.ports[i] = Box("port" + i, 0, 0, -15 - 25 * i, course, 8, 4, 1).AddComponent<JPort>();
			finish.ports[i].finish = finish;
			finish.ports[i].nr = i;
		}
		JShowDirection arrow = Obj("arrow", 0, 4, 0, truck).AddComponent<JShowDirection>();
		arrow.finish = finish;
		arrow.car = car;
		GameObject ghost = Obj("ghost", 0, 0, 0, course);
		ghost.AddComponent<Rigidbody>();
		JGhostCar ghostCar = ghost.AddComponent<JGhostCar>();
		ghostCar.playback = record;
		ghostCar.wheels = new WheelData[0];
		// The ghost starts inactive and has no wheels. The spawner keeps its JGhostCar and the
		// truck's recording, and finish.spawner makes each pass of port 0 call DoSpawn.
		ghost.SetActive(false);
		JSpawnGhosts spawner = Obj("ghosts", 0, 0, 0, course).AddComponent<JSpawnGhosts>();
		spawner.original = ghostCar;
		spawner.record = record;
		finish.spawner = spawner;
		// The teleporter's destination is 50 units further along -z in the course.
		Box("teleporter", 10, 0, -20, course, 4, 4, 4).AddComponent<JTeleport>().dest = Obj("teleportdest", 10, 0, -70, course).transform;
		GameObject prop = Box("prop", -5, 0, -25, course);
		prop.AddComponent<Rigidbody>().isKinematic = true;
		prop.AddComponent<JCollateralDamage>();
		Box("crate", -5, 0, -35, course).AddComponent<JCollide>();
		return root;
	}
}
