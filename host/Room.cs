// Scene 1, the story room: the shared core and the rooms of stages 0 to 14.
// Layout: room 1 (stages 0-4) x -9..9 with its floor top at y -4; room 2 (stage 5) x -17..-9; the lift room (stage 6)
// x -28.3..-17, the lift at x -27.3 rising to a top of y 5.05; the long room (stages 7-14) on a floor at y 5.05 from
// x -28.3 to 72, stairs up past y 18 at x 60..71. The scene is built as at stage 0; roomScr restores a saved stage
// (rs.switched). rs.startPos / rs.camPos / rs.parts have 36 slots (0..14 filled here, the rest in room-late).
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	const float LY = 5.05f; // the long room's floor top

	/// <summary>
	/// A bare text object: a TextMesh with its MeshRenderer.
	/// </summary>
	static GameObject tmesh(string name, float x, float y, GameObject parent = null)
	{
		GameObject go = obj(name, x, y, parent);
		add<TextMesh>(go);
		add<MeshRenderer>(go);
		return go;
	}

	/// <summary>
	/// A floor button of two sprites, the top 0.3 above the base; gameButtonScr takes onIn and
	/// whatever objects are listed in miss.
	/// </summary>
	static GameObject gbutton(string name, float x, float y, GameObject parent, int onIn, params GameObject[] miss)
	{
		GameObject go = obj(name, x, y, parent);
		sprite("base", x, y, go);
		sprite("top", x, y + 0.3f, go);
		add<gameButtonScr>(go, b => { b.onIn = onIn; b.miss = miss; });
		return go;
	}

	// A TextMesh filled by LocText (id < 0 keeps the text).
	static TextMesh words(string name, float x, float y, GameObject parent, int id, bool my = true)
	{
		// LocText gets the id and isMyText; the TextMesh itself is returned for callers that set
		// its text.
		GameObject go = tmesh(name, x, y, parent);
		add<LocText>(go, l => { l.id = id; l.isMyText = my; });
		return go.GetComponent<TextMesh>();
	}

	// A door (roomDoor): child 0 closed, child 1 open.
	static GameObject door(string name, float x, float y, float w, float h, GameObject parent, int doProgress = 0)
	{
		// The closed sprite shows and the open one starts off; the box is solid, not a trigger,
		// and doProgress defaults to 0.
		GameObject go = obj(name, x, y, parent);
		sprite("closed", x, y, go);
		off(sprite("open", x, y, go));
		box(go, w, h);
		add<roomDoor>(go, d => d.doProgress = doProgress);
		return go;
	}

	/// <summary>
	/// A trigger the size of the spikes whose shapeScr holds the death id and the respawn point.
	/// </summary>
	static GameObject spikes(string name, float x, float y, float w, float h, GameObject parent, int dieId, Vector2 respawn)
	{
		GameObject go = sprite(name, x, y, parent);
		box(go, w, h, true);
		add<shapeScr>(go, s => { s.dieId = dieId; s.respawn = respawn; });
		return go;
	}

	static GameObject key(string name, float x, float y, GameObject parent)
	{
		// A key is a 0.6 by 0.4 physics body with KeyScr.
		GameObject go = phys(sprite(name, x, y, parent), 0.6f, 0.4f);
		add<KeyScr>(go);
		return go;
	}

	/// <summary>
	/// Adds a Rigidbody2D and a solid box, returning the same object so calls can nest.
	/// </summary>
	static GameObject phys(GameObject go, float w, float h)
	{
		add<Rigidbody2D>(go);
		box(go, w, h);
		return go;
	}


	static void room()
	{
		// One start per stage, 15 in all: stages 0 to 4 share (0, -3.5) in room 1, and from stage
		// 7 the y is LY + 0.5 = 5.55, standing on the long floor.
		Vector2[] starts = {
			new Vector2(0, -3.5f), new Vector2(0, -3.5f), new Vector2(0, -3.5f), new Vector2(0, -3.5f), new Vector2(0, -3.5f),
			new Vector2(-10, -3.5f), new Vector2(-25, -3.5f), new Vector2(-25, LY + 0.5f), new Vector2(-25.5f, LY + 0.5f),
			new Vector2(-23, LY + 0.5f), new Vector2(-10, LY + 0.5f), new Vector2(-1, LY + 0.5f), new Vector2(20, LY + 0.5f),
			new Vector2(36, LY + 0.5f), new Vector2(58.5f, LY + 0.5f) };
		// Camera centres paired by index with starts; stages 0 to 4 keep the view at the origin.
		Vector2[] cams = {
			Vector2.zero, Vector2.zero, Vector2.zero, Vector2.zero, Vector2.zero,
			new Vector2(-13, 0), new Vector2(-21, 0.5f), new Vector2(-22, 8), new Vector2(-20, 9.5f),
			new Vector2(-17, 9.5f), new Vector2(-6, 9.5f), new Vector2(8, 9.5f), new Vector2(27, 9.5f),
			new Vector2(46, 9.5f), new Vector2(63, 13) };

		Camera cam = camera(0, 0);
		add<roomCamera>(cam.gameObject);
		add<UnityBridge>(obj("UnityBridge"));

		// the room's controller, its sounds and music
		GameObject core = obj("roomScr");
		// Eleven sounds, sound0 to sound10, on the controller object.
		AudioSource[] sounds = new AudioSource[11];
		for (int i = 0; i < sounds.Length; i++) sounds[i] = sound("sound" + i, core);
		AudioSource music = sound("music", core);
		music.volume = 0.1f;
		music.Play();
		// startPos and camPos are 36 long while only 15 values are copied in, so slots 15 to 35
		// hold zero vectors until roomLate fills them.
		roomScr rs = add<roomScr>(core, r =>
		{
			r.sounds = sounds;
			r.music = music;
			r.parts = new GameObject[36];
			r.startPos = new Vector2[36];
			r.camPos = new Vector2[36];
			starts.CopyTo(r.startPos, 0);
			cams.CopyTo(r.camPos, 0);
			// Five floor slots; 0 and 4 are set after the lift room is built and slot 2 near the
			// end.
			r.floors = new GameObject[5];
			r.myTextColor = new Color(0.25f, 0.25f, 0.25f);
		});
		// refreshScr gets an 11-slot objs array, left empty here.
		refreshScr refr = add<refreshScr>(core, r => r.objs = new GameObject[11]);

		// the on-screen controls, the black overlay, the pause and help panels
		GameObject canvas = ui("RoomUI");
		GameObject bLeft = button("b_left", 150, 150, canvas);
		GameObject bRight = button("b_right", 400, 150, canvas);
		GameObject bUp = button("b_up", 1770, 150, canvas);
		GameObject bChange = button("b_change", 1770, 420, canvas);
		GameObject bRestart = button("b_restart", 1770, 960, canvas);
		// gameUIscr goes on five buttons; b_change and b_restart are built without it.
		foreach (GameObject b in new[] { bLeft, bRight, bUp, button("b_pause", 150, 960, canvas), button("b_help", 330, 960, canvas) }) add<gameUIscr>(b);
		GameObject blackUI = off(ui("blackUI", 960, 540, canvas));
		Image blackImg = add<Image>(blackUI, i => i.color = Color.black);
		GameObject pause = off(ui("pause", 960, 540, canvas));
		// The block starts at y 1240, above the 1080-high canvas, with resume and menu placed
		// relative to it.
		GameObject pauseBlock = ui("pauseBlock", 960, 1240, pause);
		add<Image>(pauseBlock);
		GameObject resume = button("resume", 960, 1040, pauseBlock);
		button("menu", 960, 1160, pauseBlock);
		add<PauseSceneScr>(pause, p => p.pauseBlock = pauseBlock);
		GameObject help = off(ui("help", 960, 540, canvas));
		GameObject helpText = ui("helpText", 960, 540, help);
		Text ht = add<Text>(helpText);
		// An 80% black backdrop; disableScr gets a 3 second time and the help text.
		add<Image>(help, i => i.color = new Color(0, 0, 0, 0.8f));
		add<disableScr>(help, d => { d.time = 3; d.text = ht; });
		add<RoomUI>(canvas, r =>
		{
			r.b_left = bLeft; r.b_right = bRight; r.b_up = bUp; r.b_change = bChange; r.b_restart = bRestart;
			r.black = blackImg; r.pause = pause; r.help = help; r.helpText = ht;
		});

		// the hero, the girl and the corpse
		Vector2 sp = starts[0];
		GameObject player = obj("Player", sp.x, sp.y, null, "Player");
		// Sorting order 10 draws the player above the room sprites; the girl uses the same.
		add<SpriteRenderer>(player, s => s.sortingOrder = 10);
		add<Animator>(player);
		phys(player, 0.8f, 1);
		add<ConstantForce2D>(player);
		// Half a unit below the centre, the bottom edge of the 1-high body.
		GameObject gc = obj("groundCheck", sp.x, sp.y - 0.5f, player);
		// The carried-key sprite rides 0.8 above the player and starts off.
		GameObject myKey = off(sprite("myKey", sp.x, sp.y + 0.8f, player));
		add<PlayerScr>(player, p => { p.m_GroundCheck = gc.transform; p.myKey = myKey; p.speed = 4; p.jumpPower = 400; });

		// The girl carries the Player tag too; her ground check at -4 is likewise half a unit
		// below her centre.
		GameObject girl = obj("Girl", 0, -3.5f, null, "Player");
		add<SpriteRenderer>(girl, s => s.sortingOrder = 10);
		add<Animator>(girl);
		phys(girl, 0.8f, 1);
		GameObject ggc = obj("girlGroundCheck", 0, -4, girl);
		GameObject gKey = off(sprite("girlKey", 0, -2.7f, girl));
		add<girlScr>(girl, g => { g.m_GroundCheck = ggc.transform; g.myKey = gKey; g.speed = 4; g.jumpPower = 400; });
		// She is built complete, then switched off; rs.switched lists her twice.
		off(girl);

		// The corpse starts at y -31, far below room 1's floor top at -4.
		GameObject corpse = sprite("Corpse", 0, -31);
		phys(corpse, 0.8f, 0.5f);
		add<CorpseScr>(corpse);

		// room 1: the intro, the first buttons, the hidden triangle, the key and its door (stages 0-4)
		GameObject r1 = obj("room1");
		// Room 1's floor spans x -30 to 10 with its top at -4, running on under room 2.
		solid("floorLow", -10, -4.5f, 40, 1, r1);
		GameObject wallR1 = solid("wallR1", 9.5f, 0, 1, 10, r1);
		// This wall spans y -1 to 5, leaving the 3-high gap from -4 to -1 where door5 stands.
		solid("wallL1", -9.5f, 2, 1, 6, r1);
		GameObject text1 = tmesh("text1", 0, 2.5f, r1);
		GameObject plats = obj("plats", 0, 0, r1);
		sprite("shakerBlock", 0, -1.2f, plats);
		add<room1Scr>(r1, r => { r.text = text1; r.plats = plats; });

		GameObject part1 = off(obj("part1", 0, 0, r1));
		GameObject black = off(sprite("black", 0, 0, part1, Color.black));
		GameObject start = off(tmesh("START", -1, 3, part1));
		// START becomes a 2 by 0.6 trigger with touchThis, inside the inactive part1.
		box(start, 2, 0.6f, true);
		add<touchThis>(start);
		add<part1scr>(part1, p => { p.black = black; p.text = start; });

		GameObject rightT = sprite("rightT", 2.5f, 4, r1);
		box(rightT, 0.8f, 0.8f);
		add<rightT>(rightT);
		GameObject shaker = obj("shaker", 0, -1.7f, r1);
		box(shaker, 1.6f, 0.4f, true);
		add<shaker>(shaker, s => s.rightT = rightT);
		GameObject leftT = sprite("leftT", 0, 4.6f, r1);
		// The triangle's sprite is hidden while its trigger box stays in place.
		leftT.GetComponent<SpriteRenderer>().enabled = false;
		box(leftT, 0.8f, 0.8f, true);
		add<leftT>(leftT, l => l.resume = resume);

		GameObject part3 = off(obj("part3", 0, 0, r1));
		// Each part's id matches its slot in rs.parts: part3 2, part4 3, part5 4, part6 5.
		add<part3>(part3, p => p.id = 2);
		GameObject part4 = off(obj("part4", 0, 0, r1));
		add<part4>(part4, p => p.id = 3);
		GameObject fakeKey = sprite("fakeKey", -5.74f, 4.5f, r1);
		// The door in room 1's left wall gap, with doProgress 5.
		GameObject door5 = door("door", -9.5f, -2.5f, 1, 3, r1, 5);
		GameObject part5 = off(obj("part5", 0, 0, r1));
		// The real key sits inside part5, so it appears only once part5 is switched on.
		key("key", 7.5f, -3.8f, part5);

		// room 2 (stage 5)
		GameObject r2 = obj("room2", -13, 0);
		GameObject text2 = tmesh("text2", -13, 2.5f, r2);
		add<room2scr>(r2, r => r.text = text2);
		solid("wallL2", -17, 2, 1, 6, r2);
		// Room 2's door fills the same kind of gap in wallL2, with doProgress 6.
		GameObject door6 = door("door6", -17, -2.5f, 1, 3, r2, 6);
		GameObject key2 = key("key2", -13, -3.8f, r2);
		spikes("spikes", -15.5f, -3.85f, 1, 0.3f, r2, 0, Vector2.zero);
		GameObject platform = phys(sprite("platform", -12, 0, r2), 2, 0.4f);
		// Gravity off, so the platform moves only as liftScr2 drives it between y -2.5 and 2.
		platform.GetComponent<Rigidbody2D>().gravityScale = 0;
		add<liftScr2>(platform, l => l.minMaxY = new Vector2(-2.5f, 2));
		// Set up here because part5 needs room 2's platform and key2 as well as room 1's fake key
		// and door.
		add<part5>(part5, p => { p.id = 4; p.fakeKey = fakeKey; p.platform = platform; p.key2 = key2; p.door = door5; });
		GameObject part6 = off(obj("part6", 0, 0, r2));
		add<part6>(part6, p => p.id = 5);

		// the lift room (stage 6)
		GameObject r3 = obj("room3", -23, 0);
		solid("wallL3", -28.8f, 8, 1, 26, r3);
		GameObject liftBase = obj("liftBase", -10, -7.78f, r3);
		GameObject lift = obj("lift", -27.3f, -4.2f, liftBase);
		add<SpriteRenderer>(lift);
		box(lift, 2, 0.5f);
		// A trigger strip 0.38 below the lift's centre that restarts at (-25, -3.5), stage 6's
		// start.
		GameObject ls = obj("liftShape", -27.3f, -4.58f, lift);
		box(ls, 1.8f, 0.3f, true);
		add<liftShape>(ls, l => l.restartPos = new Vector2(-25, -3.5f));
		GameObject liftButton = gbutton("button", -20, -4, r3, 6);
		// A second key, starting off, that room3scr holds alongside key1.
		GameObject dropKey = off(phys(sprite("dropKey", -24, -3.8f, r3), 0.6f, 0.4f));
		GameObject key1 = key("key1", -23.5f, -3.8f, r3);
		spikes("spikesLift", -17.8f, -3.85f, 1, 0.3f, r3, 1, Vector2.zero);
		GameObject text3 = tmesh("text3", -22, 2.5f, r3);
		add<room3scr>(r3, r => { r.button = liftButton; r.lift = lift; r.key = dropKey; r.key1 = key1; r.text = text3; });
		// Two black covers outside any room, kept in rs.floors slots 0 and 4.
		GameObject floor0 = sprite("floor0", -5, 12, null, Color.black);
		GameObject floor4 = sprite("floor4", -27.3f, 10, null, Color.black);
		rs.floors[0] = floor0;
		rs.floors[4] = floor4;

		// the long room (stages 7-14)
		GameObject r4 = obj("longRoom", 0, LY);
		// Spans x -26.3 to 72 with its top at LY; platf fills the lift shaft from -28.3 to -26.3
		// at the same height.
		solid("floorL", 22.85f, LY - 0.15f, 98.3f, 0.3f, r4); // thin: the last room's wallL48 is climbed below it
		GameObject platf = solid("platf", -27.3f, LY - 0.25f, 2, 0.5f, r4);
		GameObject cover = off(sprite("cover", -22, 9, r4, Color.black));
		GameObject blackGrad = sprite("blackGrad", -22, 9, r4, Color.black);
		GameObject text4 = tmesh("text4", -21, 9.5f, r4);
		// The super key has its own tag and no parent, so it is not tied to the long room object.
		GameObject superKey = sprite("superKey", -22, 8);
		superKey.tag = "super";
		Rigidbody2D skrb = add<Rigidbody2D>(superKey);
		box(superKey, 0.6f, 0.6f);
		add<superKeyScr>(superKey, k => { k.rb = skrb; k.tr = superKey.transform; });
		// Sign ids and x positions pair by index; each sign shows its LocText id, 4 above the
		// floor.
		int[] signs = { 20, 21, 23, 24, 25 };
		float[] signX = { -20, -6, 30, 38, 50 };
		for (int i = 0; i < signs.Length; i++) words("sign" + signs[i], signX[i], LY + 4, r4, signs[i]);
		// Both long-room spike strips use death id 2 but respawn differently: here at x -20,
		// spikes3 at x 20.
		spikes("spikes2", -14, LY + 0.15f, 1, 0.3f, r4, 2, new Vector2(-20, LY + 0.5f));
		GameObject ledge = solid("ledge10", -1, LY + 2.5f, 2, 1, r4);
		// The button sits on the ledge's top at LY + 3, and the player is its miss list.
		GameObject button10 = gbutton("button10", -1, LY + 3, r4, 10, player);
		GameObject plat2 = solid("plat2", -3.05f, LY + 2, 2, 0.3f, r4);
		GameObject notSign = words("notSign", 8, LY + 2.5f, r4, 22).gameObject;
		// The NOT tmesh is a 1.2 by 0.6 trigger with isTouch, and its sprite child starts off.
		GameObject not = off(sprite("not", 8, LY + 3.5f, notSign));
		GameObject isT = tmesh("NOT", 9.5f, LY + 2, notSign);
		box(isT, 1.2f, 0.6f, true);
		add<isTouch>(isT);
		GameObject door2 = door("door2", 12, LY + 2, 1, 4, r4);
		spikes("spikes3", 24, LY + 2.2f, 1, 0.3f, r4, 2, new Vector2(20, LY + 0.5f));
		GameObject wall = sprite("wall", 40, LY + 2.5f, r4);
		box(wall, 1, 5);
		// The three pieces start off, stacked at LY + 1, + 2.5 and + 4 inside the wall.
		add<blockDestroy>(wall, b =>
		{
			b.p1 = off(sprite("p1", 40, LY + 1, wall));
			b.p2 = off(sprite("p2", 40, LY + 2.5f, wall));
			b.p3 = off(sprite("p3", 40, LY + 4, wall));
		});
		GameObject target = obj("bollTarget", 46, LY + 6, r4);
		GameObject boll = phys(sprite("boll", 46, LY + 0.5f, r4), 1, 1);
		boll.tag = "stuff";
		add<boll1Scr>(boll, b => b.tr2 = target.transform);
		// The spike box is a child of the ball, so it moves with it, and respawns the player at x
		// 37.
		GameObject bollSpikes = obj("bollSpikes", 46, LY + 0.5f, boll);
		box(bollSpikes, 1.2f, 1.2f, true);
		add<shapeScr>(bollSpikes, s => { s.dieId = 3; s.respawn = new Vector2(37, LY + 0.5f); });
		// A 2 by 4 trigger around a solid 1-wide wall2, with wall1 as an inactive child; wallOne
		// holds both.
		GameObject w1 = obj("wallOne", 54, LY + 2, r4);
		box(w1, 2, 4, true);
		GameObject wall2 = solid("wall2", 54, LY + 2, 1, 4, w1);
		GameObject wall1 = off(sprite("wall1", 54, LY + 0.3f, w1));
		add<wallOne>(w1, w => { w.wall1 = wall1; w.wall2 = wall2; });
		GameObject btn2 = gbutton("btn2", 58, LY, r4, 14, player);
		// A thin post at x 60.5 spanning y 5.5 to 20.5, beside the stairs; switched at stage 15.
		GameObject plat3 = solid("plat3", 60.5f, 13, 0.4f, 15, r4);
		GameObject text14 = tmesh("text14", 63, 9, r4);
		// Every step's bottom stays at LY while its top climbs 1.5 a step: step 0 from x 61.5
		// reaches LY + 1.5, step 8 at x 71.1 reaches LY + 13.5 = 18.55.
		for (int i = 0; i < 9; i++) solid("step" + i, 61.5f + i * 1.2f, LY + 0.75f * (i + 1), 1.2f, 1.5f * (i + 1), r4);
		solid("wallR4", 72.5f, 12, 1, 14, r4);
		add<room4scr>(r4, r =>
		{
			r.platf = platf; r.black = cover; r.blackGrad = blackGrad; r.text = text4; r.button = button10; r.plat2 = plat2;
			r.isTouch = isT; r.door2 = door2; r.plat3 = plat3; r.not = not; r.tm2 = text14.GetComponent<TextMesh>();
			r.btn2 = btn2.GetComponent<gameButtonScr>();
		});

		GameObject[] parts = rs.parts;
		// Slot 1 stays empty; slots 0 and 2 to 5 are filled here.
		parts[0] = part1; parts[2] = part3; parts[3] = part4; parts[4] = part5; parts[5] = part6;

		rs.floors[2] = wallR1; // it closes the house's h0 by day
		// switched and switchAt pair by index, 16 entries each; an object can appear more than
		// once with different values, as platf with 6 and -7.
		rs.switched = new[] { rightT, leftT, key2, platf, platf, key1, floor0, floor4, wall, wall2, wall1, plat3, wallR1, girl, floor4, girl };
		rs.switchAt = new[] { 3, 4, 6, 6, -7, 7, 7, 7, 14, 14, -14, 15, 19, -20, -27, 28 };
		// roomLate gets the controller, refreshScr, the girl and the black UI overlay.
		roomLate(rs, refr, girl, blackImg.gameObject);
	}
}
