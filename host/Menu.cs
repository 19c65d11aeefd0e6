// Scene 0, the menu.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static void menu()
	{
		// A local helper: a UI object carrying a Text set to s, empty by default.
		GameObject text(string name, float x, float y, GameObject parent, string s = "")
		{
			GameObject go = ui(name, x, y, parent);
			add<Text>(go, t => t.text = s);
			return go;
		}

		camera();
		GameObject scriptor = obj("_Scriptor");
		add<mainScr>(scriptor, m => m.adColony = obj("adColony"));
		AudioSource click = sound("UIclick"), music = sound("mmusic");
		music.Play(); // plays on awake
		GameObject canvas = ui("Canvas");

		// Both backgrounds fill the canvas from its centre at (960, 540); MenuScr holds both.
		GameObject bg1 = image("bg1", 960, 540, canvas), bg2 = image("bg2", 960, 540, canvas);
		GameObject flowerBc = image("flowerBc", 1750, 160, canvas);
		add<touchLevel5v2>(image("flower", 1750, 200, canvas), f => f.ast = sound("flowerSound"));
		GameObject girl = image("girl", 1250, 300, canvas), boy = image("boy", 700, 300, canvas);
		GameObject bag = off(image("bag", 960, 250, canvas));

		// the moving decorations
		add<moveOnScreen>(image("cloud", 300, 980, canvas), m => { m.speed = 1; m.min = -1100; m.max = 1100; });
		// The branch starts at 7 degrees, inside the 2 to 12 range RotateOnScreen is given.
		GameObject branch = image("branch", 150, 700, canvas);
		branch.transform.localRotation = Quaternion.Euler(0, 0, 7);
		add<RotateOnScreen>(branch, r => { r.speed = 0.2f; r.min = 2; r.max = 12; });
		GameObject lamp = image("lamp", 1500, 650, canvas);
		GameObject[] beams = new GameObject[4];
		// Four beams 40 apart, at x 1440, 1480, 1520 and 1560, all starting off as children of the
		// lamp.
		for (int i = 0; i < 4; i++) beams[i] = off(image("beam" + (i + 1), 1440 + 40 * i, 560, lamp));
		GameObject lightGo = image("light", 1537, 896, lamp);
		// The light's transform goes in as a RectTransform, the type beamScr's field takes.
		add<beamScr>(lamp, b => { b.beams = beams; b.light = (RectTransform)lightGo.transform; });

		GameObject menu = ui("menu", 960, 540, canvas);
		add<LocUItext>(text("title", 960, 900, menu), l => l.id = 99);
		GameObject start = button("start", 960, 600, menu, "start0");
		image("startText", 960, 600, start, "start en");
		// The same eng array goes to buttonAnim's text and to LocButton, so both point at one set
		// of sprites.
		Sprite[] eng = { new Sprite { name = "start en" } }, rus = { new Sprite { name = "start ru" } };
		// buttonAnim gets three frame sprites, start0 to start2, the first matching the button's
		// initial sprite.
		add<buttonAnim>(start, b => { b.sprites = new[] { new Sprite { name = "start0" }, new Sprite { name = "start1" }, new Sprite { name = "start2" } }; b.text = eng; });
		add<LocButton>(start, l => { l.eng = eng; l.rus = rus; });
		// The message starts off and is held by the sadEnd button's onNoAds; disableScr is given a
		// 3 second time and its Text.
		GameObject mas = off(text("mas", 960, 540, canvas));
		add<LocUItext>(mas, l => l.id = 89);
		add<disableScr>(mas, d => { d.time = 3; d.text = mas.GetComponent<Text>(); });
		add<onNoAds>(button("sadEnd", 1750, 950, menu), o => o.mas = mas);

		// A local builder for a language button starting on the eng sprite; it is used three
		// times, for options, share and donate, and the three results go to MenuScr as b1 to b3.
		LocButton2 lang(string name, float x, float y, GameObject parent) =>
			add<LocButton2>(button(name, x, y, parent, "eng"), l => { l.eng = new Sprite { name = "eng" }; l.rus = new Sprite { name = "rus" }; });
		Sprite on = new Sprite { name = "On" }, offSprite = new Sprite { name = "Off" };
		GameObject options = off(ui("options", 960, 540, canvas));
		add<SoundButton>(button("sound", 760, 600, options, "On"), s => { s.On = on; s.Off = offSprite; s.isSound = true; s.sClick = click; });
		add<SoundButton>(button("music", 1160, 600, options, "On"), s => { s.On = on; s.Off = offSprite; s.sClick = click; });
		LocButton2 b1 = lang("lang1", 960, 400, options);
		button("erase", 960, 250, options);
		GameObject share = off(ui("share", 960, 540, canvas));
		button("rate", 960, 600, share);
		LocButton2 b2 = lang("lang2", 960, 800, share);
		GameObject donate = off(ui("donate", 960, 540, canvas));
		add<LocUItext>(text("removeAds", 960, 800, donate), l => l.id = 58);
		GameObject store = button("store", 960, 550, donate);
		// The price text starts with its own string and carries UITextLoc with id 59, unlike the
		// LocUItext used on the other texts.
		add<UITextLoc>(text("price", 960, 550, store, "100 р"), l => l.id = 59);
		add<CompleteProject.Purchaser>(store);
		add<LocUItext>(text("restore", 960, 350, donate), l => l.id = 60);
		LocButton2 b3 = lang("lang3", 960, 950, donate);

		GameObject levels = off(ui("levels", 960, 540, canvas));
		GameObject pages = ui("pages", 960, 540, levels);
		add<levelSceen>(pages);
		for (int i = 1; i <= 9; i++)
		{
			// Two level buttons per 1920-wide page, 300 px either side of the page centre: level 1
			// at x 660, level 2 at 1260, level 3 at 2580, level 9 at 960 + 4 * 1920 - 300 = 8340,
			// so five pages.
			GameObject b = button("level" + i, 960 + (i - 1) / 2 * 1920 + ((i - 1) % 2 == 0 ? -300 : 300), 540, pages);
			// The label takes its button's x and shows the level number.
			text("Text", b.transform.position.x, 540, b, i.ToString());
			add<levelButton>(b);
		}

		GameObject sure = off(image("sure", 960, 540, canvas));
		add<LocUItext>(text("sureText", 960, 600, sure), l => l.id = 57);
		GameObject dontAllow = off(image("dontAllow", 960, 540, canvas));
		GameObject dontText = text("dontAllowText", 960, 540, dontAllow);
		add<LocUItext>(dontText, l => l.id = 64);
		// Unlike mas, this disableScr gets a 2 second time and slow set.
		add<disableScr>(dontAllow, d => { d.time = 2; d.slow = true; d.text = dontText.GetComponent<Text>(); });
		GameObject black = off(image("black", 960, 540, canvas));
		// The overlay starts fully transparent as well as off.
		black.GetComponent<Image>().color = new Color(0, 0, 0, 0);

		UnityBridge ubr = add<UnityBridge>(scriptor);
		// MenuScr gets every panel, picture, language button and sound built above, so it has to
		// be added last.
		add<MenuScr>(scriptor, m =>
		{
			m.menu = menu; m.share = share; m.options = options; m.donate = donate; m.levels = levels;
			m.black = black; m.sure = sure; m.dontAllow = dontAllow; m.bg1 = bg1; m.bg2 = bg2; m.flowerBc = flowerBc;
			m.girl = girl; m.boy = boy; m.bag = bag; m.b1 = b1; m.b2 = b2; m.b3 = b3;
			m.UIclick = click; m.mmusic = music; m.ubr = ubr;
		});
	}
}
