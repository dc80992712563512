// Stand-in for the Unity project's scene files, which the editor would hold: builds the menu
// (build index 0) and the levels "1" and "2" in code, with the objects, names and Inspector
// wiring that the scripts expect. Pictures are blank placeholder sprites.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unlike Unity, where a scene's objects and Inspector references come from saved scene data, each
/// builder rebuilds them in code on every load. The levels "1" and "2" share one builder, so they
/// differ only in build index and name. The static covers, run and ground are rewritten here for
/// Program to read.
/// </summary>
static class Scenes {
	// A button and the object laid over it, which a pointer meets first.
	public static readonly Dictionary<GameObject, GameObject> covers = new Dictionary<GameObject, GameObject>();
	// The level's finish; its player is the car being driven.
	public static finish run;
	public static GameObject ground;
	static readonly Color grey = new Color(0.5f, 0.5f, 0.5f, 1);

	public static void Register() {
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("1", Level);
		Engine.AddScene("2", Level);
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true) {
		var made = new GameObject(name) { parent = parent };
		made.SetActive(active);
		return made;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component, new() {
		return Make(name, parent).AddComponent<T>();
	}

	static Button Btn(string name, Action click, GameObject parent = null) {
		var button = Add<Button>(name, parent);
		button.onClick.AddListener(click);
		return button;
	}

	static Sprite[] Sprites(string kind) {
		return Enumerable.Range(0, 4).Select(i => new Sprite { name = kind + i }).ToArray();
	}

	static void Menu() {
		covers.Clear();
		run = null;
		var lv = Make("Menu").AddComponent<level>();
		lv.lvlpanel = Make("LevelPanel", null, false);
		lv.exitpanel = Make("ExitPanel", null, false);
		lv.txt = Add<Text>("Coins");
		lv.txt1 = Add<Text>("GarageCoins");
		lv.carbtn = new Button[9];
		lv.text = new Text[9];
		for (int i = 0; i < 9; i++) {
			int car = i;
			lv.carbtn[i] = Btn("Car" + i, () => lv.carchange(car));
			lv.carbtn[i].gameObject.AddComponent<Image>();
			lv.text[i] = Add<Text>("CarLabel" + i);
		}
		lv.cars = new Image[8];
		for (int i = 0; i < 8; i++) {
			int id = i;
			lv.cars[i] = Add<Image>("Lock" + i);
			lv.cars[i].gameObject.AddComponent<Button>().onClick.AddListener(() => lv.CarBuy(id));
			covers[lv.carbtn[i + 1].gameObject] = lv.cars[i].gameObject;
		}
		// Upgrade buttons and bars of car k, set as the Inspector sets the fields upragebtnk and imgk.
		for (int k = 1; k <= 9; k++) {
			var upgrade = typeof(level).GetMethod(k < 9 ? "cartuning" + k : "carupgrade9");
			var buttons = new Button[4];
			for (int p = 0; p < 4; p++) {
				object[] part = { p };
				buttons[p] = Btn("Upgrade" + k + "-" + p, () => upgrade.Invoke(lv, part));
			}
			var bars = new Image[20];
			for (int j = 0; j < 20; j++) {
				bars[j] = Add<Image>("Bar" + k + "-" + j);
				bars[j].color = grey;
			}
			typeof(level).GetField("upragebtn" + k).SetValue(lv, buttons);
			typeof(level).GetField("img" + k).SetValue(lv, bars);
		}
		lv.cash = Add<AudioSource>("Cash");
		lv.cash1 = Add<AudioSource>("Cash1");
		lv.map = Btn("Map", () => lv.map_buy(1)).gameObject;
		Btn("Start", lv.OnClickStart);
		Btn("Exit", () => lv.OnClickExit(1));
		Btn("ExitNo", () => lv.OnClickExit(2), lv.exitpanel);
		Btn("ExitYes", () => lv.OnClickExit(3), lv.exitpanel);
		foreach (var (name, id) in new[] { ("1", 1), ("m1", 2) }) {
			var levelButton = Btn(name, () => lv.lvlpass(id), lv.lvlpanel);
			levelButton.interactable = false;
			levelButton.gameObject.AddComponent<levelbtn>();
		}
		Btn("Back", () => lv.lvlpass(0), lv.lvlpanel);
		Btn("Reset", lv.reset);

		var music = Make("Music");
		music.AddComponent<AudioSource>();
		var au = music.AddComponent<audio>();
		au.muteMusic = Btn("MuteMusic", au.mute).gameObject;
		au.UnMuteMusic = Btn("UnmuteMusic", au.unMute).gameObject;
		au.muteS = Btn("MuteSound", au.mutes).gameObject;
		au.unmuteS = Btn("UnmuteSound", au.unMutes).gameObject;

		var promo = Make("Promo").AddComponent<Promo>();
		promo.input = Add<InputField>("PromoCode");
		promo.error = Make("PromoError", null, false);
		promo.btn = Btn("PromoOk", promo.ok);
		promo.watch = Btn("Watch", promo.ShowVideo);

		var back = Add<Button>("GarageBack");
		for (int k = 1; k <= 9; k++) {
			var body = Make("Body" + k);
			body.AddComponent<SpriteRenderer>();
			var paint = body.AddComponent<colormenu>();
			paint.num = k;
			paint.color = Sprites("paint");
			paint.ses = body.AddComponent<AudioSource>();
			paint.obj = Btn("BuyPaint" + k, paint.buy_color).gameObject;
			var wheels = Make("Wheels" + k);
			wheels.AddComponent<SpriteRenderer>();
			var rim = wheels.AddComponent<teker>();
			rim.num = k;
			rim.wheel = Sprites("rim");
			rim.obj = Btn("BuyWheel" + k, rim.buy_wheel).gameObject;
			for (int r = 0; r < 4; r++) {
				int choice = r;
				Btn("Paint" + k + "-" + r, () => paint.select_color(choice));
				Btn("Rim" + k + "-" + r, () => rim.select_wheel(choice));
			}
			back.onClick.AddListener(paint.refresh);
			back.onClick.AddListener(rim.refresh);
		}
	}

	static void Level() {
		covers.Clear();
		var camera = Make("Main Camera");
		camera.AddComponent<Camera>().orthographicSize = 5;
		var cam = camera.AddComponent<kamera>();
		var fin = run = camera.AddComponent<finish>();
		cam.x = 4;
		cam.y = 1;
		cam.bg = Make("Background");
		cam.panel = Make("PausePanel", null, false);
		cam.asdf = fin;

		var finishPanel = Make("FinishPanel", null, false);
		fin.txt = Add<Text>("Result", finishPanel);
		fin.kubok = new[] { Make("Cup1", finishPanel, false), Make("Cup2", finishPanel, false) };
		fin.rekordtxt = Add<Text>("Record");
		fin.metrtxt = Add<Text>("Distance");

		var gas = Make("Gas").AddComponent<onclick>();
		var brake = Make("Brake").AddComponent<onclick>();
		gas.kam = brake.kam = fin;
		var pedals = Make("Pedals").AddComponent<pedal>();
		pedals.click = new[] { gas, brake };
		pedals.qaz = Make("GasIdle");
		pedals.tormoz = Make("BrakeIdle");
		var station = Btn("GasStation", () => fin.player.buy_gas()).gameObject;
		station.SetActive(false);
		Btn("Pause", cam.pause);
		Btn("Resume", cam.resume, cam.panel);
		Btn("Restart", cam.restart, cam.panel);
		Btn("Exit", cam.exit, cam.panel);

		var music = Make("Music");
		music.AddComponent<AudioSource>();
		music.AddComponent<sound>();
		var coinSound = Make("CoinSound");
		var ses = coinSound.AddComponent<AudioSource>();
		coinSound.AddComponent<sound1>();

		ground = Contact("Ground", "yer", false);
		Contact("Gate", "qapi", false);
		foreach (var value in new[] { 10, 20, 50, 100 }) Contact("Coin" + value, "coin" + value, true);
		Contact("Fuel", "fuel", true);
		Contact("Station", "station", true);

		var coinText = Add<Text>("CoinText");
		var speedometer = Add<Image>("Speedometer");
		var fuelGauge = Add<Image>("FuelGauge");
		fin.cars = new GameObject[9];
		for (int c = 0; c < 9; c++) {
			var car = fin.cars[c] = Make("Car" + c, null, false);
			var m = car.AddComponent<motor>();
			m.keyname = "t" + (c + 1);
			m.maxSpeed = -1500;
			m.maxBackSpeed = 500;
			m.ibre = -600;
			m.tormoz = 300;
			m.gravity = 10;
			m.fuelSize = 100;
			m.fuelUsage = 5;
			m.fuelAdd = 50;
			m.finish = finishPanel;
			m.control = new[] { gas, brake };
			m.cointxt = coinText;
			m.img = speedometer;
			m.imgbenzin = fuelGauge;
			m.ses = ses;
			m.gasolinebtn = station;
			m.tekerler = new[] { car.AddComponent<WheelJoint2D>(), car.AddComponent<WheelJoint2D>() };
			car.AddComponent<AudioSource>();
			m.yer = new firlanma[2];
			for (int w = 0; w < 2; w++) {
				var wheel = Make("Car" + c + "Wheel" + (w + 1), car);
				m.yer[w] = wheel.AddComponent<firlanma>();
				// The wheels start on the ground.
				wheel.SendMessage("OnCollisionEnter2D", new Collision2D(ground));
			}
			if (c == 0) {
				car.AddComponent<SpriteRenderer>();
				car.AddComponent<tuning>().zapi = Sprites("paint");
			}
		}
	}

	static GameObject Contact(string name, string tag, bool trigger) {
		var contact = Make(name);
		contact.tag = tag;
		contact.AddComponent<Collider2D>().isTrigger = trigger;
		return contact;
	}
}
