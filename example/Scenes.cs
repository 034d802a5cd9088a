/*
 * Register gives the engine a builder for each scene name, which runs when that scene loads, and
 * builds the resources at once. It must run before the first LoadLevel, since the engine looks a
 * pending scene's builder up by name. Each builder makes objects through Obj and the small helpers
 * that add a GUITexture, GUIText, collider, renderer or sound, then adds the game's scripts and
 * sets their fields to the objects just made. The scripts find many of these objects by name or
 * tag, so those strings must stay as they are here. The ten levels share one layout and differ
 * only in their score target and level 1's hints.
 */
using UnityEngine;

/// <summary>
/// The game's scenes, built in code, and the resources its scripts load. Blank textures and clips
/// stand for the art and the sound. Hidden pages wait off screen (y -1.5 or 1.5, x 10).
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.AddScene("PremenuLoader", () => Obj("PremenuLoader").AddComponent<PremenuLoader>());
		Engine.AddScene("Premenu", Premenu);
		Engine.AddScene("Menu", MenuScene);
		Engine.AddScene("Loading", () => Obj("loading").AddComponent<loading>().Loadinggroup = Gui("Loadingbg", 0, 0, 1280, 720).transform);
		for (int n = 1; n <= 10; n++)
		{
			// A copy for each pass: a for loop's variable is one variable for the whole loop, so
			// lambdas capturing n would all build with n = 11 when their scene loads.
			int level = n;
			Engine.AddScene("LEVEL" + n, () => Level(level));
		}
		Engine.AddResource("Grass", Tex("Grass"));
		Engine.AddResource("Levelspage", Tex("Levelspage"));
		// Made in the live scene, then taken out of it with its whole tree by AddResource, so it
		// never runs or collides until something instantiates it.
		Engine.AddResource("Explosion", Obj("Explosion"));
		for (int n = 1; n <= 5; n++)
		{
			Engine.AddResource("Bogies/Bogie" + n, Obj("Bogie" + n));
			// Five of each, keyed by folder and number: Train(3) is stored as Trainupgrade/Train3.
			Engine.AddResource("Trainupgrade/Train" + n, Train(n));
		}
	}

	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, Transform parent = null)
	{
		var g = new GameObject(name);
		// The parent is set before the local position, so x, y and z are offsets from the parent;
		// with no parent they are world coordinates.
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static GameObject Tagged(string name, string tag, float z, float width, bool trigger, Transform parent = null)
	{
		var g = Obj(name, 0, 0, z, parent);
		g.tag = tag;
		// A gate across the track: 6 wide and high, width deep along z. The engine counts an
		// overlap when centres are closer than half the summed sizes, so a 2-deep gate meets the
		// train's 4-deep box while their z differ by less than 3.
		Box(g, 6, 6, width, trigger);
		return g;
	}

	static GameObject Shape(string name, float x, float y, float z, Transform parent = null)
	{
		var g = Obj(name, x, y, z, parent);
		g.AddComponent<Renderer>();
		return g;
	}

	static Texture2D Tex(string name) { return new Texture2D { name = name }; }

	static AudioClip Clip(string name, float length) { return new AudioClip { name = name, length = length }; }

	/// A button or picture of w x h pixels, its inset centred on its position.
	static GameObject Gui(string name, float x, float y, float w, float h, Transform parent = null, float alpha = 0.5f)
	{
		var g = Obj(name, x, y, 0, parent);
		var t = g.AddComponent<GUITexture>();
		t.texture = Tex(name);
		// x and y are fractions of the screen, which the rect multiplies by its size: Play at x
		// 0.42 and 200 wide spans pixels 437.6 to 637.6. At y 1.5 or -1.5 the centre lies at 1080
		// or -1080, beyond the 720 rows, where Press refuses it.
		t.pixelInset = new Rect(-w / 2, -h / 2, w, h);
		// Every picture gets the same mid grey; alpha is 0.5 unless given, and alpha 0 makes it
		// invisible, though HitTest does not look at alpha.
		t.color = new Color(0.5f, 0.5f, 0.5f, alpha);
		return g;
	}

	static GameObject Text(string name, float x, float y, Transform parent = null)
	{
		var g = Obj(name, x, y, 0, parent);
		g.AddComponent<GUIText>();
		return g;
	}

	static void Box(GameObject g, float x, float y, float z, bool trigger)
	{
		var c = g.AddComponent<Collider>();
		c.size = new Vector3(x, y, z);
		c.isTrigger = trigger;
	}

	static AudioSource Sound(GameObject g, string clip, float length)
	{
		var s = g.AddComponent<AudioSource>();
		s.clip = Clip(clip, length);
		return s;
	}

	static void Premenu()
	{
		// The plane starts fully transparent.
		Shape("Plane", 0, 0, 0).GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0);
		Obj("Premenu").AddComponent<Premenu>();
	}

	static void MenuScene()
	{
		var menu = Obj("Menu").AddComponent<Menu>();
		Sound(menu.gameObject, "Menumusic", 60).loop = true;
		// Each page group is made a child of the Menu object and handed to Menu in a field of its
		// own, as are the four groups below.
		Transform m = menu.Menugroup = Obj("Menugroup", 0, 0, 0, menu.transform).transform;
		Gui("Play", 0.42f, -1.5f, 200, 100, m);
		Gui("Settings", 0.2f, -1.5f, 150, 100, m);
		Gui("Money", 0.75f, 1.5f, 150, 50, m);
		Gui("Achievements", 0.02f, -1.5f, 100, 100, m);
		Gui("Leaderboard", 0.9f, -1.5f, 100, 100, m);
		Gui("Moregames", 0.65f, -1.5f, 150, 100, m).AddComponent<moregamesBtn>();
		Gui("Footerup", 0, 1.5f, 1280, 72, m);
		Gui("Footerdown", 0, -1.5f, 1280, 72, m);
		Gui("MenuTitle", 0.3f, 1.9f, 500, 200, m);
		// Cash is a GUIText outside every group, kept above the screen at 1.5 like Money until
		// Upgradepage lifts both onto the train page (to 0.99 and 0.92) and later sends them back
		// to 1.5, as both targets exceed 0.5.
		Text("Cash", 0.85f, 1.5f);
		Gui("Menubg", 0, 0, 1280, 720);

		Transform s = menu.Settingsgroup = Obj("Settingsgroup", 0, 0, 0, menu.transform).transform;
		Gui("Bribevia", 0.3f, -1.5f, 500, 300, s);
		var mute = Gui("Sound", 0.3f, -1.5f, 100, 100, s).AddComponent<mute1>();
		mute.Mute = Tex("Mute");
		mute.Unmute = Tex("Unmute");
		Gui("Setmoregames", 0.5f, -1.5f, 100, 100, s);
		Gui("Sethome", 0.1f, -1.5f, 100, 100, s);
		Gui("Facebooks", 0.7f, -1.5f, 100, 100, s);
		Gui("Settingstitle", 0.35f, 1.5f, 400, 100, s);
		Obj("Settingspage").AddComponent<Settings>();

		Transform l = menu.Levelgroup = Obj("Levelgroup", 0, 0, 0, menu.transform).transform;
		// LevelsDrag carries the ten level buttons; Levels moves it from -1.5 to y 0, so buttons
		// 0.45 above it rise from -1.05 to 0.45. Levelbg's Levelsdrag script is given it as
		// Parent.
		var drag = Obj("LevelsDrag", 0, -1.5f, 0, menu.transform);
		Gui("Levelbg", 0.1f, -1.5f, 1024, 500, l).AddComponent<Levelsdrag>().Parent = drag.transform;
		Gui("Levelnext", 0.9f, -1.5f, 100, 100, l);
		Gui("Levelprevious", 0.02f, -1.5f, 100, 100, l, 0.2f);
		Gui("Levelhome", 0.02f, -1.5f, 100, 100, l);
		Gui("Levelmoregames", 0.9f, -1.5f, 100, 100, l);
		Gui("Levelplay", 0.45f, -1.5f, 150, 80, l);
		menu.Levelsparent = drag.transform;
		// Five buttons a screen: integer division puts levels 6 to 10 one screen width further
		// right. Level 3 sits at 0 + 0.15 × 3 = 0.45; level 7 at 1 + 0.15 × 2 = 1.3, off screen
		// while LevelsDrag stays at x 0.
		for (int i = 1; i <= 10; i++) Gui("Level" + i, (i - 1) / 5 + 0.15f * ((i - 1) % 5 + 1), 0.45f, 120, 120, drag.transform);
		Obj("Levels").AddComponent<Levels>();

		Transform u = menu.Upgradegroup = Obj("Upgradegroup", 0, 0, 0, menu.transform).transform;
		// Upgradepage looks these up with GameObject.Find under the same names, so a rename here
		// must be made in its Pageparts too; the same holds for the level page and Levels.
		Gui("Select", 0.45f, -1.5f, 150, 80, u);
		Gui("Status", 0.4f, -1.5f, 250, 60, u);
		Gui("Next", 0.9f, -1.5f, 100, 100, u);
		Gui("Previous", 0.02f, -1.5f, 100, 100, u);
		Gui("Trainname", 0.4f, 1.5f, 250, 60, u);
		Gui("Upgradebuy", 0.65f, -1.5f, 150, 80, u);
		Gui("Upgradehome", 0.02f, -1.5f, 100, 100, u);
		Gui("Upgrademoregames", 0.9f, -1.5f, 100, 100, u);
		Obj("Upgradepage").AddComponent<Upgradepage>();

		Transform t = menu.Storegroup = Obj("Storegroup", 0, 0, 0, menu.transform).transform;
		Gui("Storetitle", 0.35f, 1.5f, 400, 100, t);
		Gui("Noads", 0.12f, -1.5f, 200, 200, t);
		Gui("Unlockalllevelss", 0.41f, -1.5f, 200, 200, t);
		Gui("Unlockalltrains", 0.71f, -1.5f, 200, 200, t);
		Gui("StoreBG", 0.05f, -1.5f, 1150, 260, t);
		Gui("Storemoregames", 0.9f, -1.5f, 100, 100, t);
		Gui("Storehome", 0.02f, -1.5f, 100, 100, t);
		Gui("restore", 0.5f, -1.5f, 100, 50, t);
		var store = Obj("Storepage").AddComponent<Storepage>();
		// The three store buttons stand outside Storegroup, centred on the screen's corner at 0,
		// 0, and Storepage keeps only their GUITextures.
		store.FirstButton = Gui("Storebutton1", 0, 0, 90, 84).guiTexture;
		store.SecondButton = Gui("Storebutton2", 0, 0, 90, 84).guiTexture;
		store.ThirdButton = Gui("Storebutton3", 0, 0, 90, 84).guiTexture;
		Obj("IntegerInApps").AddComponent<IntegerInApps>().allSkus = new[] { "noads", "unlockalllevels", "unlockalltrains", "coins1", "coins2", "coins3" };

		// Five engines for the five trains: Trainenginechange keeps active only the child named
		// Engine plus Menu.Trainnumber and reads that train's unlock key at index Trainnumber - 1,
		// so both expect numbers 1 to 5.
		var engines = Obj("Trainengines", 0, 0, 10);
		for (int i = 1; i <= 5; i++) Shape("Engine" + i, 0, 0, 0, engines.transform);
		var change = engines.AddComponent<Trainenginechange>();
		change.Lock = Tex("Lock");
		change.Unlock = Tex("Unlock");
		var wagons = Obj("Bogies", 0, 0, 10);
		var sets = new Transform[5];
		for (int i = 1; i <= 5; i++) sets[i - 1] = Shape("Bogie" + i, 0, 0, -6, wagons.transform).transform;
		// Bogiechange gets the sets in order, Bogie1 at index 0.
		wagons.AddComponent<Bogiechange>().Bogies = sets;

		Shape("Ground", 0, -1, 0).AddComponent<changeground>();
		Obj("formenu").AddComponent<formenu>();
		Obj("TestScenes").AddComponent<TestScenes>().isMenu = true;
	}

	/// Three stations on a straight line, 500 apart. A stop counts with the train's nose 0 to 15 past
	/// a platform's start; the platform ends at 20, then come a hazard (at 21) and the border (at 26).
	static void Level(int n)
	{
		Obj("Traininstantiation").AddComponent<Traininstantiation>();
		var points = Obj("Trainfinishpoint");
		// All five points stand at z 1400, the start of the third platform.
		for (int i = 1; i <= 5; i++) Obj("Point" + i, 0, 0, 1400, points.transform);
		points.AddComponent<Trainfinishpoint>();
		var target = Obj("Leveltarget").AddComponent<Leveltarget>();
		// Level 1 asks for 10500 and level 10 for 15000; Leveltarget counts the 120 seconds down
		// to 0.
		target.Levelscore = 10000 + 500 * n;
		target.Timeseconds = 120;
		Obj("Goodstransfer").AddComponent<Goodstransfer>();
		string[] hazards = { "Obstacle", "Obstacle", "Crash" };
		for (int k = 1; k <= 3; k++)
		{
			// p is the platform's start: 400, 900 and 1400. With d the train's z minus p, the
			// front sensor (train z + 2) overlaps Frontcheck while |d − 8| < 10.5 and the back
			// sensor (z − 20) overlaps Backcheck while |d − 5| < 7.5; both hold for d from −2.5 to
			// 12.5, a nose from −0.5 to 14.5 past p.
			float p = 500 * k - 100;
			Box(Obj("Frontcheck" + k, 0, 0, p + 10), 6, 6, 20, true);
			Box(Obj("Backcheck" + k, 0, 0, p - 15), 6, 6, 14, true);
			var border = Obj("Frontborder" + k, 0, 0, p + 27);
			Box(border, 6, 6, 2, true);
			// At the first station the hazard is a trigger, at the other two a solid box, so the
			// engine sends it and the train OnTriggerEnter at station 1 and OnCollisionEnter at 2
			// and 3. It sits at the border's z − 6, which is p + 21.
			Tagged(hazards[k - 1], hazards[k - 1], -6, 1, k == 1, border.transform);
			Obj("Goodstransfer" + k, 8, 0, p - 10);
			// Station 2's walker is named Incha, the others Passenger1 and Passenger3; each is
			// tagged character plus its station number.
			var walker = Obj(k == 2 ? "Incha" : "Passenger" + k, 5, 0, p - 5);
			walker.tag = "character" + k;
			walker.AddComponent<Animation>();
			// Only Incha gets a child named default, whose SkinnedMeshRenderer starts disabled.
			if (k == 2) Obj("default", 0, 0, 0, walker.transform).AddComponent<SkinnedMeshRenderer>().enabled = false;
			var passenger = walker.AddComponent<moveto>();
			passenger.speed = 1.5f;
			passenger.destroytime = 3;
			var goods = Shape("Goods" + k, 6, 0, p - 8);
			// The goods hold a child of the same name at their own position, so a search by that
			// name can meet either.
			Shape("Goods" + k, 0, 0, 0, goods.transform);
			var lift = goods.AddComponent<Goods>();
			lift.ymax = 4;
			lift.xmax = 12;
			lift.finalypos = 1;
		}

		var cam = Obj("Camera", 0, 10, -30);
		cam.AddComponent<Intro>();
		// camfollow starts disabled, and the engine calls Start and Update only on enabled
		// scripts, so the camera does not follow until the script is enabled.
		cam.AddComponent<camfollow>().enabled = false;
		Obj("Campoint1", 20, 10, -20);
		Obj("Campoint2", -20, 15, 30);
		Obj("Campoint3", 0, 20, -40);

		// The drive pad: its children are placed relative to it, so Accel, which Move hit-tests by
		// name, lands at 0.85 and 0.05 of the screen, centred on pixel (1088, 36).
		var pad = Gui("Basetexture", 0.5f, 0.1f, 1280, 150);
		Gui("Left", -0.48f, -0.05f, 120, 120, pad.transform);
		Gui("Right", -0.35f, -0.05f, 120, 120, pad.transform);
		Gui("Accel", 0.35f, -0.05f, 150, 150, pad.transform);
		pad.AddComponent<Texturescale>();

		Tagged("Camtrigger", "Camtrigger", 120, 2, true);
		Tagged("Subwayenter", "Subwayenter", 140, 2, true);
		Tagged("Subwayexit", "Subwayexit", 190, 2, true);
		Tagged("Nearfinish", "Nearfinish", 1300, 2, true);

		// The rocks hang 20 above z 170, beyond the Rockfall trigger at z 150 that is handed them.
		var rocks = Obj("Rocks", 15, 20, 170);
		for (int i = 1; i <= 3; i++) Shape("Rock" + i, i, 0, 0, rocks.transform);
		var fall = Obj("Rockfall", 0, 0, 150);
		Box(fall, 6, 6, 2, true);
		fall.AddComponent<Rockfall>().Objects = rocks.transform;

		// The crossing train runs along x over the line at z 250, once the player passes z 50.
		var crossing = Obj("Crossingtrain", -300, 0, 250);
		crossing.tag = "Traincrash";
		// Facing +x, Loopmove's forward motion runs along x: at its default 60 a second over 600
		// it goes from x −300 to 300 in 10 seconds, then jumps back. Its box is axis-aligned, 60
		// long in x.
		crossing.transform.rotation = Quaternion.LookRotation(new Vector3(1, 0, 0));
		Box(crossing, 60, 6, 6, false);
		crossing.AddComponent<Loopmove>();
		var trigger = Obj("Crossingtrigger", 0, 0, 50);
		Box(trigger, 6, 6, 2, true);
		trigger.AddComponent<traintrigger>().train = crossing;

		Shape("Boost", 5, 0, 30).AddComponent<_boost>().Timerepeat = 1;
		Gui("Boost2", 0.5f, 0.9f, 100, 50).AddComponent<Boost2>().Timerepeat = 1;

		// The hints come early, where a driver starting off still holds Accel.
		if (n == 1)
		{
			// The hints begin at alpha 0, and Turntrack and Brake also stand off screen at x 10;
			// Finger1 is blinked by its tweentexture1.
			Gui("Turntrack", 10, 0.5f, 300, 100, null, 0);
			Gui("Traintrack", 0.35f, 0.6f, 300, 100, null, 0);
			Gui("Brake", 10, 0.4f, 300, 100, null, 0);
			Gui("Finger1", 0.8f, 0.3f, 80, 80, null, 0).AddComponent<tweentexture1>();
			// Three gates for the hints at z 10, 30 and 45, well before the first station at 400.
			Box(Obj("Helptrigger", 0, 0, 10), 6, 6, 2, true);
			Box(Obj("Traintrigger", 0, 0, 30), 6, 6, 2, true);
			Box(Obj("Braketrigger", 0, 0, 45), 6, 6, 2, true);
		}

		var complete = Obj("Levelcomplete");
		// Inactive until Leveltarget turns it on when the level is complete; it and Levelfail
		// share child names such as Bg, Moregames and Restart, and show picks the active one.
		complete.SetActive(false);
		Sound(complete, "Levelcompletemusic", 3);
		var group = Obj("Levelcompletegroup", 0, 0, 0, complete.transform).transform;
		Gui("Bg", 0, 0, 1280, 720, group, 0);
		Gui("Footerup", 0, 1.5f, 1280, 72, group);
		Gui("Footerdown", 0, -1.5f, 1280, 72, group);
		Gui("Next", 0.7f, -1.5f, 150, 80, group);
		Gui("Moregames", 0.45f, -1.5f, 150, 80, group);
		Gui("Restart", 0.2f, -1.5f, 150, 80, group);
		Gui("Scorepopup", 0.3f, -1.5f, 500, 300, group);
		Gui("Gametext", 0.35f, 1.5f, 400, 80, group);
		Gui("Facebookl", 0.45f, -1.5f, 100, 100, group);
		// The score texts wait off screen at x 10.
		Text("Levelscore", 10, 0.5f, complete.transform);
		Text("Totalscore", 10, 0.4f, complete.transform);
		complete.AddComponent<Levelcomplete>().Levelgroup = group;

		var fail = Obj("Levelfail");
		// Likewise inactive until Leveltarget.Checkcrash shows it; its three buttons all start at
		// the same place, 0.42 and -1.5.
		fail.SetActive(false);
		Gui("Title", 0.4f, 1.5f, 300, 100, fail.transform);
		Gui("Home", 0.42f, -1.5f, 200, 70, fail.transform);
		Gui("Moregames", 0.42f, -1.5f, 200, 70, fail.transform);
		Gui("Restart", 0.42f, -1.5f, 200, 70, fail.transform);
		Gui("Bg", 0, 0, 1280, 720, fail.transform, 0);
		fail.AddComponent<Levelfail>();
		target.Levelcompletepopup = complete;
		target.Levelfailpopup = fail;
		Obj("TestScenes").AddComponent<TestScenes>().isIngame = true;
	}

	/// The player's train: the engine with its sensors and sounds, and five wagon sets, of which
	/// Bogiechange shows the chosen one.
	static GameObject Train(int n)
	{
		var train = Obj("Train" + n);
		train.tag = "Playerbody";
		// The Rigidbody makes the train's own box and both sensors one body, so the engine never
		// pairs them with each other but does pair them with the level's bodiless colliders.
		train.AddComponent<Rigidbody>();
		Box(train, 4, 4, 4, false);
		train.AddComponent<Move>();
		train.AddComponent<crashcheck>();
		train.AddComponent<AudioSource>();
		var sounds = train.AddComponent<Audiomanager>();
		sounds.Sounds = new[] { Clip("Slowengine", 2), Clip("Fastengine", 2), Clip("Idle", 1), Clip("Horn", 1) };
		var brake = Obj("Brakesound", 0, 0, 0, train.transform);
		Sound(brake, "Brake", 1);
		sounds.Brakesoundobj = brake.transform;
		var crash = Obj("Crashsound", 0, 0, 0, train.transform);
		Sound(crash, "Crash", 2);
		sounds.Crashsoundobj = crash.transform;
		train.AddComponent<Trainsound>();
		train.AddComponent<Tyrecheck>();
		train.AddComponent<Camcheck>();
		var front = Obj("Frontsensor", 0, 0, 2, train.transform);
		Box(front, 1, 1, 1, true);
		front.AddComponent<frontcheck>();
		// The back sensor sits at −20, just behind the third wagon at −18.
		var back = Obj("Backsensor", 0, 0, -20, train.transform);
		Box(back, 1, 1, 1, true);
		back.AddComponent<Backcheck>();
		var sets = new Transform[5];
		var loaded = new Transform[3];
		var empty = new Transform[3];
		// Each set holds three loaded and three empty wagons at the same spots, z −6, −12 and −18;
		// only set n's wagons go to Checkemptybodies, so Train3 hands it the wagons of Bogie3.
		for (int b = 1; b <= 5; b++)
		{
			sets[b - 1] = Obj("Bogie" + b, 0, 0, 0, train.transform).transform;
			for (int w = 1; w <= 3; w++)
			{
				var wagon = Shape("Wagon" + w, 0, 0, -6 * w, sets[b - 1]).transform;
				var emptywagon = Shape("Emptywagon" + w, 0, 0, -6 * w, sets[b - 1]).transform;
				if (b == n)
				{
					loaded[w - 1] = wagon;
					empty[w - 1] = emptywagon;
				}
			}
		}
		train.AddComponent<Bogiechange>().Bogies = sets;
		var bodies = train.AddComponent<Checkemptybodies>();
		bodies.Bogies = loaded;
		bodies.Emptybogies = empty;
		return train;
	}
}
