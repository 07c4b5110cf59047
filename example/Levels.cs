// The host's part of the game: builds, in place of Unity's scene files, the objects that each level's
// scripts look up (names, paths, tags, components and prefabs, as the scripts name them). Art is an
// empty placeholder object.
using System;
using UnityEngine;
using Scene = Changesence.senceIn;

public static class Levels
{
	/// <summary>
	/// Made once in Register and handed to each level's chushi object by Common, so every level
	/// gets the same prefab; being a prefab it is never in the scene, which means a level load
	/// can't destroy it.
	/// </summary>
	static GameObject globalData;
	/// <summary>
	/// Five race bike prefabs built once, where index i holds "car" + (i + 1); the garage hands the
	/// same array to both motoarr and rayhitselect.
	/// </summary>
	static GameObject[] raceBikes;

	/// <summary>Fills the engine's level table, by the index the scripts load.</summary>
	public static void Register()
	{
		// The builders below read globalData and raceBikes, so Register must run before the first
		// Application.LoadLevel, as Host.Start orders it.
		globalData = Engine.Prefab("globalData");
		globalData.AddComponent<globalvalue>().isyidongjifei = false;
		globalData.AddComponent<AudioSource>();
		raceBikes = new GameObject[5];
		for (int i = 0; i < 5; i++) raceBikes[i] = RaceBike(i + 1);
		// Keys are the level indexes the scripts load; 0 is also the level Host.Start loads first.
		Engine.Levels[0] = Menu;
		Engine.Levels[1] = Garage;
		Engine.Levels[2] = Race;
		Engine.Levels[3] = Help;
		Engine.Levels[4] = GameOver;
		Engine.Levels[5] = Loading;
		Engine.Levels[6] = Achievements;
	}

	/// <summary>
	/// Positions are local to the parent; without a parent the object is a scene root, which a
	/// non-additive load destroys.
	/// </summary>
	static GameObject Obj(string name, GameObject parent, float x = 0, float y = 0, float z = 0)
	{
		GameObject g = new GameObject(name);
		// Parenting under a prefab root makes the child part of that prefab, so its scripts don't
		// run until the prefab is copied.
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// The BoxCollider is what lets Host.Touch reach the object; one without an enabled collider
	/// answers "nothing to touch".
	/// </summary>
	static GameObject Button(string name, GameObject parent)
	{
		GameObject g = Obj(name, parent);
		g.AddComponent<BoxCollider>();
		return g;
	}

	/// <summary>
	/// A touchable Changesence whose sencein value picks what a touch on it does.
	/// </summary>
	static Changesence Go(string name, GameObject parent, Scene what)
	{
		Changesence c = Button(name, parent).AddComponent<Changesence>();
		c.sencein = what;
		return c;
	}

	static UILabel Label(string name, GameObject parent, string text)
	{
		UILabel l = Obj(name, parent).AddComponent<UILabel>();
		l.text = text;
		return l;
	}

	static UISprite Sprite(string name, GameObject parent, string sprite)
	{
		UISprite s = Obj(name, parent).AddComponent<UISprite>();
		s.spriteName = sprite;
		return s;
	}

	/// <summary>
	/// The prefab isn't in the scene, so its destory script stays idle until a script copies the
	/// prefab.
	/// </summary>
	static GameObject Effect(string name)
	{
		GameObject g = Engine.Prefab(name);
		g.AddComponent<destory>();
		return g;
	}

	static GameObject Popup(string name, string text, goldget.getgold kind)
	{
		GameObject g = Engine.Prefab(name);
		g.AddComponent<UILabel>().text = text;
		g.AddComponent<goldget>().GGold = kind;
		return g;
	}

	/// <summary>Every level: the global data maker and a music source.</summary>
	static void Common()
	{
		// Each level builder calls Common first; the music object is found by its "audio" tag, not
		// by name.
		Obj("chushi", null).AddComponent<chushi>().glv = globalData;
		Obj("music", null).AddComponent<AudioSource>().tag = "audio";
	}

	/// <summary>
	/// Both buttons sit under the prefab root, so they become part of the dialog prefab and appear
	/// only in its copies.
	/// </summary>
	static GameObject DialogPrefab(string name)
	{
		GameObject dialog = Engine.Prefab(name);
		Go("appquitenter", dialog, Scene.appquitenter);
		Go("appquitquxiao", dialog, Scene.appquitquxiao);
		return dialog;
	}

	static void Menu()
	{
		Common();
		GameObject panel = Obj("Panel1", Obj("UI Root (3D)", null));
		Go("main", panel, Scene.main);
		Go("help", panel, Scene.help);
		Go("chengjiu", panel, Scene.chengjiu);
		Changesence exit = Go("exitUI", panel, Scene.exitUI);
		// UIarr and UIbothpoint pair up by index: the one dialog goes with the one point.
		exit.UIarr = new[] { DialogPrefab("exit") };
		exit.UIbothpoint = new[] { Obj("exitpoint", panel, 0, 0.2f, 0).transform };
		GameObject options = Obj("options", panel);
		Qualitysetup quality = options.AddComponent<Qualitysetup>();
		quality.X2 = Button("x2", options).AddComponent<UICheckbox>();
		quality.X4 = Button("x4", options).AddComponent<UICheckbox>();
		quality.X8 = Button("x8", options).AddComponent<UICheckbox>();
		// Load wakes only objects active in the hierarchy, so Qualitysetup and the three
		// checkboxes stay unwoken until the panel is activated.
		options.SetActive(false);
		// The option button is given the inactive panel to show.
		Go("option", panel, Scene.option).OptionSetting = options;
		Go("moregames", panel, Scene.moregames);
		GameObject music = Button("music", panel);
		music.AddComponent<musiconoff>().UI_misic = music.AddComponent<UISprite>();
		GameObject showcase = Obj("showcase", null, 0, 0, 5);
		Obj("jumper", null, 3, 0, 5).AddComponent<testjump>().sss = showcase;
	}

	static void Garage()
	{
		Common();
		// The ray start below keeps this camera's x and z (8.37 and -6) and sits 1.5 lower.
		GameObject cam = Obj("Main Camera", null, 8.37f, 0, -6);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		// Zero turns the grain off; the component's default is 0.2.
		cam.AddComponent<NoiseEffect>().grainIntensityMax = 0;
		GameObject root = Obj("UI Root (3D)", null);
		GameObject panel = Obj("Panel", root);
		UIvalue ui = root.AddComponent<UIvalue>();
		ui.UL_jinbi = Label("coins", panel, "");
		// Four null slots, unlike the empty array StartEmpty would leave.
		ui.daojishi = new GameObject[4];
		motoarr moto = Obj("motoarr", null).AddComponent<motoarr>();
		GameObject transition = Effect("transition");
		// Prices are indexed by bike, so bike 1 at index 0 costs nothing and gets no buy button.
		int[] prices = { 0, 2000, 3000, 4000, 5000 };
		GameObject[] stats = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			string n = (i + 1).ToString();
			// The garage's display copy is a prefab separate from the race bike in raceBikes,
			// tagged "car1" to "car5" instead of "players".
			GameObject shown = Engine.Prefab("car" + n);
			shown.tag = "car" + n;
			shown.AddComponent<BoxCollider>().size = new Vector3(1, 1.5f, 2.5f);
			moto.cars[i] = shown;
			moto.playercar[i] = raceBikes[i];
			GameObject bikePanel = Obj("bike" + n, panel);
			moto.UIshow[i] = bikePanel;
			Changesence next = Go("next", bikePanel, Scene.carseclectsNext);
			next.effect = new[] { transition };
			if (i > 0)
			{
				Buycar buy = Button("buy", bikePanel).AddComponent<Buycar>();
				// The button kind is one lower than the bike index, e.g. bike 3 (i = 2) is
				// Buycar.button 1.
				buy.bT = (Buycar.button)(i - 1);
				buy.carvalue = prices[i];
				// The fields are found by name: for i = 2 these are car2bt, car2tex and
				// car2Unclock. A missing name makes GetField return null, and the throw is caught
				// by Load, which logs it and ends this build.
				typeof(Buycar).GetField("car" + i + "bt").SetValue(buy, next.gameObject);
				typeof(Buycar).GetField("car" + i + "tex").SetValue(buy, Label("price", bikePanel, prices[i].ToString()).gameObject);
				typeof(Buycar).GetField("car" + i + "Unclock").SetValue(buy, Sprite("lock", bikePanel, "lock").gameObject);
			}
			// Only bike 1's panel is active at first.
			bikePanel.SetActive(i == 0);
			// The lives text grows by two a bike: bike 1 shows 2 and bike 5 shows 10.
			stats[i] = Label("stats" + n, panel, "bike " + n + ": " + (2 * i + 2) + " lives").gameObject;
		}
		// Both arrow buttons share one motoarr, differing only in their selectIocn value.
		ButtonTOchangecar right = Button("right", panel).AddComponent<ButtonTOchangecar>();
		right.si = ButtonTOchangecar.selectIocn.rightseclect;
		right.motoArr = moto;
		ButtonTOchangecar left = Button("left", panel).AddComponent<ButtonTOchangecar>();
		left.si = ButtonTOchangecar.selectIocn.leftseclect;
		left.motoArr = moto;
		Go("back", panel, Scene.carseclectsfanhui);
		GameObject ray = Obj("rayhitselect", null);
		rayhitselect select = ray.AddComponent<rayhitselect>();
		select.starthitpos = Obj("raystart", ray, 8.371864f, -1.5f, -6);
		select.raylength = 20;
		select.listcar = stats;
		select.playcars = raceBikes;
	}

	/// <summary>
	/// Built once at Register as a prefab, so none of its scripts run until a copy is made.
	/// </summary>
	static GameObject RaceBike(int n)
	{
		GameObject bike = Engine.Prefab("car" + n);
		bike.tag = "players";
		bike.AddComponent<Rigidbody>();
		bike.AddComponent<AudioSource>();
		GameObject body = Obj("body", bike, 0, 0.8f, 0);
		// This body is scaled to the same 1 by 1.5 by 2.5 size as the garage display's box
		// collider.
		body.transform.localScale = new Vector3(1, 1.5f, 2.5f);
		body.AddComponent<MeshCollider>();
		PlayercarRun run = bike.AddComponent<PlayercarRun>();
		// Wheels sit 0.3 either side of the centre and 1 ahead or behind.
		run.wheelFL = Wheel("wheelFL", bike, -0.3f, 1);
		run.wheelFR = Wheel("wheelFR", bike, 0.3f, 1);
		run.wheelRL = Wheel("wheelRL", bike, -0.3f, -1);
		run.wheelRR = Wheel("wheelRR", bike, 0.3f, -1);
		run.masscenter = Obj("masscenter", bike, 0, 0.5f, 0);
		run.TRbrake1 = Obj("trail1", bike, -0.3f, 0.1f, -1.2f).AddComponent<TrailRenderer>();
		run.TRbrake2 = Obj("trail2", bike, 0.3f, 0.1f, -1.2f).AddComponent<TrailRenderer>();
		run.TRbrake1.enabled = run.TRbrake2.enabled = false;
		run.keytest = true;
		// Heavier bikes get more drag: bike 1 gets 31 and bike 5 gets 43.
		run.drag = 28 + 3 * n;
		run.changelevel_control = 0.1f;
		run.height = 0.5f;
		// Slots are filled by fixed index; slots 4 and 5 stay null.
		run.effect = new GameObject[9];
		run.effect[0] = Exhaust("exhaust1", bike, -0.2f);
		run.effect[2] = Exhaust("exhaust2", bike, 0.2f);
		run.effect[6] = Obj("siren", bike, 0, 1.6f, 0);
		run.effect[6].SetActive(false);
		run.effect[1] = Effect("sparkle");
		run.effect[3] = Effect("crashflash");
		run.effect[7] = Effect("crash");
		run.effect[8] = Effect("shield");
		// Slot 0 is the coin popup, slots 1 to 10 the milestones and slot 11 the penalty, whose
		// text starts empty.
		run.goldarr = new GameObject[12];
		run.goldarr[0] = Popup("goldfly", "+10", goldget.getgold.gold);
		run.goldarr[0].AddComponent<TweenPosition>();
		int[] pays = { 500, 1000, 2000, 5000, 10000, 200000, 1000, 2000, 5000, 10000 };
		// Milestone i shows pays[i - 1], e.g. milestone 1 shows +500 and milestone 6 shows
		// +200000.
		for (int i = 1; i <= 10; i++) run.goldarr[i] = Popup("milestone" + i, "+" + pays[i - 1], goldget.getgold.chengjiu);
		run.goldarr[11] = Popup("penalty", "", goldget.getgold.gold);
		return bike;
	}

	static WheelCollider Wheel(string name, GameObject bike, float x, float z)
	{
		WheelCollider w = Obj(name, bike, x, 0.3f, z).AddComponent<WheelCollider>();
		w.radius = 0.35f;
		return w;
	}

	static GameObject Exhaust(string name, GameObject bike, float x)
	{
		ParticleEmitter p = Obj(name, bike, x, 0.4f, -1.3f).AddComponent<ParticleEmitter>();
		// Equal minimum and maximum give every particle the same 0.2 lifetime.
		p.minEnergy = p.maxEnergy = 0.2f;
		return p.gameObject;
	}

	static void Race()
	{
		Common();
		Obj("spawner", null).AddComponent<instantiateget>();
		GameObject cam = Obj("Camera", null);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<MotionBlur>();
		// The follow settings are a distance of 8 and a height of 4, on the camera itself.
		camerashetup follow = cam.AddComponent<camerashetup>();
		follow.cameras = cam;
		follow.juli = 8;
		follow.heights = 4;
		GameObject audio = Obj("audio", cam);
		audio.tag = "audio1";
		soundcontrol sounds = audio.AddComponent<soundcontrol>();
		// Seven sources on one object, handed to soundcontrol's fields in index order.
		AudioSource[] s = new AudioSource[7];
		for (int i = 0; i < 7; i++) s[i] = audio.AddComponent<AudioSource>();
		sounds.gold = s[0];
		sounds.wind = s[1];
		sounds.coll = s[2];
		sounds.jiasu = s[3];
		sounds.baoxiao = s[4];
		sounds.breakcar = s[5];
		sounds.alarm = s[6];
		// As a child of the camera, this trigger box of 40 by 1 by 10 moves along with the view.
		GameObject cleaner = Obj("clean", cam);
		BoxCollider sweep = cleaner.AddComponent<BoxCollider>();
		sweep.size = new Vector3(40, 1, 10);
		sweep.isTrigger = true;
		cleaner.AddComponent<Rigidbody>();
		cleaner.AddComponent<clean>();
		Obj("carshuxing", null).AddComponent<carshuxing>();

		GameObject root = Obj("UI Root (3D)", null);
		GameObject uiCam = Obj("Camera", root);
		uiCam.tag = "playcamera";
		uiCam.AddComponent<Camera>();
		GameObject hud = Obj("Panel", uiCam);
		// An empty Panel2 holding an empty GameObject, placed only as a path.
		Obj("GameObject", Obj("Panel2", uiCam));
		Obj("max10000", root, 0, 0.3f, 0);
		Obj("jindeng", root).AddComponent<UISpriteAnimation>();
		UIvalue ui = root.AddComponent<UIvalue>();
		ui.UL_time = Label("time", hud, "");
		ui.UL_distance = Label("distance", hud, "");
		ui.UL_defen = Label("score", hud, "");
		ui.UL_lifes = Label("lives", hud, "");
		ui.UL_LED = Label("speed", hud, "");
		ui.UL_jindengNUM = Label("jindengnum", hud, "");
		ui.UL_citieNUM = Label("citienum", hud, "");
		ui.UL_sheldNUM = Label("sheldnum", hud, "");
		ui.UL_chongci = Sprite("chongci", hud, "chongci");
		ui.leftprogress = Sprite("leftprogress", hud, "speedbar");
		ui.rightprogress = Sprite("rightprogress", hud, "speedbar");
		ui.UL_huoyanAnimation = Sprite("huoyan", hud, "huoyan").gameObject;
		string[] digits = { "3", "2", "1", "go" };
		ui.daojishi = new GameObject[4];
		ui.daojuMask = new UISprite[3];
		for (int i = 0; i < 4; i++)
		{
			ui.daojishi[i] = Sprite("countdown" + digits[i], hud, digits[i]).gameObject;
			ui.daojishi[i].AddComponent<jishi321>();
			// The countdown sprites start inactive, so they and their jishi321 scripts wait until
			// activated.
			ui.daojishi[i].SetActive(false);
		}
		for (int i = 0; i < 3; i++)
		{
			ui.daojuMask[i] = Sprite("mask" + i, hud, "mask");
			// The item masks start empty, so show prints them with 0.
			ui.daojuMask[i].fillAmount = 0;
		}
		// The start point sits about 477.5 back along z.
		ui.startposition = Obj("startposition", null, 0, -0.01f, -477.509f);

		mapmanger map = root.AddComponent<mapmanger>();
		map.maps = new GameObject[3];
		map.goldgroup = new GameObject[3];
		map.goldbothposition = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			map.maps[i] = Section(i + 1);
			map.goldgroup[i] = Coins(i + 1);
			// The coin positions step 150 apart along z: -400, -250 and -100.
			map.goldbothposition[i] = Obj("goldbothposition" + (i + 1), null, 0, 0, -400 + 150 * i);
		}
		map.AIcargroup = new GameObject[5];
		for (int i = 0; i < 5; i++) map.AIcargroup[i] = Traffic(i + 1);
		map.effect_jiasu = Obj("effect_jiasu", null);
		map.baoxiang = Engine.Prefab("baoxiang");
		map.baoxiang.tag = "baoxiang";
		BoxCollider lid = map.baoxiang.AddComponent<BoxCollider>();
		lid.size = new Vector3(2, 2, 2);
		lid.isTrigger = true;
		map.baoxiang.AddComponent<baoxiang>().box = Obj("box", map.baoxiang);
		// The popups go in the order magnet, siren, shield.
		map.daojuhuodeAnimation = new[] { Popup("gotcitie", "magnet +1", goldget.getgold.chengjiu),
			Popup("gotjindeng", "siren +1", goldget.getgold.chengjiu), Popup("gotsheld", "shield +1", goldget.getgold.chengjiu) };
		map.SkyMaterial = new Material[4];
		for (int i = 0; i < 4; i++) map.SkyMaterial[i] = new Material { name = "sky" + (i + 1) };
		// The first sky is in place before any script runs.
		RenderSettings.skybox = map.SkyMaterial[0];

		careffect boost = Button("boost", hud).AddComponent<careffect>();
		boost.PDU = careffect.powerdownup.UP;
		boost.jiasu = Obj("jiasu", boost.gameObject);
		Button("brake", hud).AddComponent<careffect>().PDU = careffect.powerdownup.Down;
		string[] items = { "jingdeng", "citie", "sheld" };
		// Each item button takes its index as the daojus value, in the order of items.
		for (int i = 0; i < 3; i++) Button(items[i], hud).AddComponent<daojushiyong>().DJS = (daojushiyong.daojus)i;
		GameObject pause = Obj("pausepanel", hud);
		Go("pause", hud, Scene.stopshow).stopUI = pause;
		Go("fanhuiyouxi", pause, Scene.fanhuiyouxi).stopUI = pause;
		Go("restart", pause, Scene.restart);
		Go("stopfanhuimain", pause, Scene.stopfanhuimain);
		// The pause panel is deactivated only after its buttons are built under it.
		pause.SetActive(false);
		GameObject helpCam = Obj("HelpCamera", root);
		helpCam.AddComponent<Camera>();
		// Both help buttons get the same two cameras; the help camera is then deactivated.
		foreach (Changesence c in new[] { Go("playinghelp", hud, Scene.playinghelp), Go("playingcense", helpCam, Scene.playingcense) })
		{
			c.playingCamera = uiCam;
			c.pausehelpCamera = helpCam;
		}
		helpCam.SetActive(false);
		Changesence quit = Go("gammingAPPquit", hud, Scene.gammingAPPquit);
		quit.UIarr = new[] { DialogPrefab("exit2") };
		quit.UIbothpoint = new[] { Obj("exitpoint", hud, 0, 0.2f, 0).transform };
	}

	/// <summary>A road section: a ground box under its root and the next section's trigger point near its far end.</summary>
	static GameObject Section(int n)
	{
		GameObject road = Engine.Prefab("road" + n);
		// The ground box is centred at z 250 with length 500, so it covers z 0 to 500 under the
		// section root.
		Obj("ground", road, 0, -0.5f, 250).AddComponent<BoxCollider>().size = new Vector3(20, 1, 500);
		// The next section's point sits 50 short of the ground's far end, at z 450.
		Obj("point", road, 0, 0, 450).tag = "instantiatepoint";
		return road;
	}

	/// <summary>Five coins: along the middle, across the road, or along the right.</summary>
	static GameObject Coins(int n)
	{
		GameObject group = Engine.Prefab("coins" + n);
		for (int i = 0; i < 5; i++)
		{
			// Group 1 runs down the middle at x 0; group 2 crosses from x -3 to 3 in steps of 1.5;
			// group 3 runs at x 3. All step 10 along z, from 0 to 40.
			GameObject coin = Obj("coin", group, n == 1 ? 0 : n == 2 ? -3 + 1.5f * i : 3, 0.5f, 10 * i);
			coin.tag = "gold";
			coin.AddComponent<BoxCollider>().isTrigger = true;
			coin.AddComponent<goldtag>();
		}
		return group;
	}

	static GameObject Traffic(int n)
	{
		GameObject car = Engine.Prefab("traffic" + n);
		car.tag = "npc";
		// Traffic speed grows with the number: traffic1 drives at 10 and traffic5 at 18, in place
		// of the default 15.
		car.AddComponent<AIcar>().speed = 8 + 2 * n;
		car.AddComponent<Rigidbody>();
		car.AddComponent<AudioSource>();
		GameObject body = Obj("body", car);
		// The body carries the npc tag too, so a hit on either collider is tagged alike.
		body.tag = "npc";
		body.transform.localScale = new Vector3(2, 1.5f, 4);
		body.AddComponent<MeshCollider>();
		Obj("wheel", car, 0, -0.5f, 0).AddComponent<WheelCollider>();
		return car;
	}

	static void Help()
	{
		Common();
		GameObject panel = Obj("Panel", Obj("UI Root (3D)", null));
		Label("text", panel, "Steer or tilt to ride; hold boost or brake; siren, magnet and shield spend an item.");
		Go("back", panel, Scene.carseclectsfanhui);
	}

	static void GameOver()
	{
		Common();
		GameObject root = Obj("GameOver", null);
		gameoverUIvalue over = root.AddComponent<gameoverUIvalue>();
		over.UI_distance = Label("distance", root, "");
		over.UI_time = Label("time", root, "");
		over.UI_gold = Label("gold", root, "");
		Go("restart", root, Scene.restart);
		Go("stopfanhuimain", root, Scene.stopfanhuimain);
	}

	static void Loading()
	{
		Common();
		GameObject root = Obj("Loading", null);
		// The loading label starts empty.
		root.AddComponent<loadingchange>().ooo = Label("percent", root, "");
		Obj("spinner", root).AddComponent<loadingrun>();
	}

	static void Achievements()
	{
		Common();
		GameObject panel = Obj("Panel", Obj("UI Root (3D)", null));
		chengjiuUImanger manager = Obj("chengjiu", panel).AddComponent<chengjiuUImanger>();
		GameObject[] buttons = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			// Each button is named after its UBtype member and starts inactive; its TweenColor is
			// disabled, so it doesn't run until switched on.
			buttons[i] = Button(((chengjiuUI.UBtype)i).ToString(), panel);
			buttons[i].AddComponent<TweenColor>().enabled = false;
			buttons[i].AddComponent<chengjiuUI>().UBT = (chengjiuUI.UBtype)i;
			buttons[i].SetActive(false);
		}
		// The manager's fields take the buttons in UBtype order, 0 to 7.
		manager.BT10000 = buttons[0];
		manager.bt20000 = buttons[1];
		manager.bt50000 = buttons[2];
		manager.bt100000 = buttons[3];
		manager.bt200000 = buttons[4];
		manager.bt5000000 = buttons[5];
		manager.anycar = buttons[6];
		manager.threecars = buttons[7];
		Go("back", panel, Scene.carseclectsfanhui);
	}
}
