// Scene 1, the story room: the rooms of stages 15 to 35.
// The fire-and-house room (room5scr) sits over the long room's stairs: its floor top is the top stair's (y 18.83),
// from x 57.5 to 68, camera (67, 21); the tree stands at the left edge, the key and the spikes behind it (x 51..57).
// The house (roomHscr, roomScr.floors[3]; entered at 17 or 18, stages 19 to 26 start in it) holds h0 at the origin
// (room 1's right wall, floors[2], closes it by day) and h2..h6 at x 43 to 151. The last room (roomLscr, stages 27
// to 35) runs from the pit at x 83..100 leftwards to x -8; its parent is at x -80 (the scripts' local x 155..168).
using UnityEngine;

public static partial class Scenes
{
	// A door moved by door2scr between local y (or x) min and max; its ground check is at its bottom edge.
	static door2scr liftDoor(string name, float x, float y, float h, GameObject parent, float min, float max)
	{
		// Builds the door as a solid 0.5-wide box of height h and puts its ground check 0.1 below
		// the bottom edge, at y - h/2 - 0.1. For door20 (y -1.1, h 3) the check sits at -2.7. The
		// min and max go to door2scr unchanged as minmaxY.
		GameObject go = sprite(name, x, y, parent);
		box(go, 0.5f, h);
		Transform check = obj("check", x, y - h / 2 - 0.1f, go).transform;
		return add<door2scr>(go, d => { d.minmaxY = new Vector2(min, max); d.m_GroundCheck = check; });
	}

	static void roomLate(roomScr rs, refreshScr refr, GameObject girl, GameObject black)
	{
		// Sized 36 so a stage number can index it directly; only stages 20 to 27 are filled, at
		// the end of this method.
		rs.girlPos = new Vector2[36];

		// The hut carries the girl; girlScr asks hutScr every frame, so it lives at the root, in h5's pit.
		GameObject hut = sprite("hut", 121.8f, -9.2f, null);
		// PlayerScr counts a "hut"-tagged collider as ground only while hutScr.instance.isEnable
		// is set, so this tag is what ties the hut to that check.
		hut.tag = "hut";
		box(hut, 2.4f, 0.3f, true);
		// A trigger 2.2 by 1.2 sitting 0.8 above the hut's centre; its sensorHutScr is handed to
		// the hutScr below, so the sensor must exist before the hutScr.
		GameObject sensor = obj("sensor", 121.8f, -8.4f, hut);
		box(sensor, 2.2f, 1.2f, true);
		sensorHutScr shs = add<sensorHutScr>(sensor);
		add<hutScr>(hut, h => h.sensor = shs);

		// A text shown once the story is past stage 7 (hideSomeTimes).
		GameObject later = obj("laterText", 12, 3);
		add<TextMesh>(later, t => t.text = "...");
		add<MeshRenderer>(later);
		add<hideSomeTimes>(later);

		// ---- The fire room (stages 15 to 19) ----
		GameObject r5 = off(obj("room5", 60, 18));
		solid("floor5", 62.75f, 18.6f, 10.5f, 0.45f, r5);
		solid("floor5R", 74.1f, 18.7f, 5.8f, 0.6f, r5);
		solid("wall5L", 58, 20.9f, 1, 4.2f, r5);
		solid("ledge5", 54.75f, 22.5f, 7.5f, 1, r5);
		// The last vector equals the start position of stages 16 to 18 in start[] below.
		spikes("spikes5", 51.5f, 23.3f, 1, 0.6f, r5, 4, new Vector2(61.3f, 19.4f));
		TextMesh text5 = words("text5", 64, 22.5f, r5, -1, false);
		GameObject fire1 = off(sprite("fire1", 65, 15, r5));
		GameObject fire = off(sprite("fire", 65, 19.33f, r5));
		box(fire, 1, 1, true);
		// Moves the fire to z -1; its x and y stay as created.
		fire.transform.position = new Vector3(65, 19.33f, -1);
		AudioSource sFire = sound("sFire", fire);
		sFire.Play();
		add<fireScr>(fire, f => { f.sFire = sFire; f.go = fire1.transform; });
		GameObject fire2 = sprite("fire2", 63, 25.5f, r5);
		GameObject rain = off(sprite("rain", 63, 22, r5));
		GameObject nofire = off(sprite("nofire", 65, 19, r5));
		GameObject keyPlace = obj("keyPlace", 48, 23, r5);
		GameObject key5 = key("key5", 55, 23.2f, keyPlace);
		// Starts black at alpha 0; its SpriteRenderer goes to room5scr at the end of this section.
		GameObject sunset = sprite("sunset", 67, 21, r5, new Color(0, 0, 0, 0));
		// The sky pivot is turned 90 degrees before the sun and moon are added, so both keep their
		// given world spots: the sun 10 above the pivot and the moon 10 below it, on opposite
		// sides of a circle of radius 10.
		GameObject sky = obj("sky", 67, 14.5f, r5);
		sky.transform.rotation = Quaternion.Euler(0, 0, 90);
		GameObject sun = sprite("sun", 67, 24.5f, sky);
		box(sun, 1.5f, 1.5f, true);
		add<moonAndSun>(sun, m => m.sCreak = sound("sCreak", sun));
		sprite("moon", 67, 4.5f, sky);
		// The pot falls under its own Rigidbody2D; the two trees are inactive children, so they
		// move with it. tree2 has a solid 1.2 by 0.6 box.
		GameObject pot = sprite("gorshok", 59.5f, 19.33f, r5);
		add<Rigidbody2D>(pot);
		box(pot, 1, 1);
		GameObject tree1 = off(sprite("tree1", 59.5f, 20.3f, pot));
		GameObject tree2 = off(sprite("tree2", 59.5f, 21.2f, pot));
		box(tree2, 1.2f, 0.6f);
		gorshokScr gs = add<gorshokScr>(pot, g => { g.tree1 = tree1; g.tree2 = tree2; g.y1 = 1.87f; g.y2 = 2.37f; g.y3 = 3.17f; g.minMaxX = new Vector2(-0.5f, 3); g.sMove = sound("sMove", pot); });
		GameObject home = off(sprite("home", 66, 21.5f, r5));
		GameObject doit = off(sprite("doit", 66, 23.5f, home));
		box(doit, 1, 1, true);
		doit.transform.position = new Vector3(66, 23.5f, -1);
		add<doItScr>(doit, d => d.id = 0);
		GameObject hdoor = obj("homeDoor", 66, 20.3f, home);
		box(hdoor, 2, 3, true);
		add<homeScr>(hdoor, h => h.doit = doit);
		add<AudioSource>(r5);
		// room5scr receives every piece of the fire room by reference, including the gorshokScr
		// from the pot and an extra AudioSource on room5 itself.
		add<room5scr>(r5, r => { r.text = text5.gameObject; r.fire = fire; r.home = home; r.fire1 = fire1; r.fire2 = fire2; r.rain = rain; r.nofire = nofire; r.key = key5; r.sunset = sunset.GetComponent<SpriteRenderer>(); r.gorshok = gs; r.fireXY = new Vector2(0.83f, 1.33f); r.portalOpen = sound("portalOpen", r5); });

		// ---- The house (stages 18 to 26; a resumed stage 19 starts inside, stuck till the year turns back): h0 at the origin, then h2..h6 to the right ----
		GameObject house = off(obj("house"));
		// h0 and every h2 to h6 sit at the origin, so their children's world and local positions
		// are the same.
		GameObject h0 = obj("h0", 0, 0, house);
		solid("floorH0", 5.5f, -3.1f, 31, 1, h0);
		solid("floorH0b", 26.5f, -3.1f, 3, 1, h0);
		solid("floorH0c", 23.5f, -8.5f, 10, 1, h0);
		solid("wallH0", 28.5f, 0, 1, 10, h0);
		// A trigger 1 wide and 8 tall at the far left of h0, driven by ReturnScr.
		GameObject ret = obj("return", -11, -1, h0);
		box(ret, 1, 8, true);
		add<ReturnScr>(ret);
		GameObject vDay = off(obj("vDay", 0, 0, h0));
		words("textDay", 0, 3, vDay, 32);
		GameObject vNight = off(sprite("vNight", 0, 0, h0));
		TextMesh tomb = words("tomb", 2, -1.8f, h0, -1, false);
		GameObject girlImage = sprite("girlImage", 4, 1, h0);
		GameObject text20 = off(words("text20", 0, 3, h0, 35).gameObject);
		GameObject text21 = off(words("text21", 12, 3, h0, 36).gameObject);
		TextMesh text2 = words("text2H", 23, -6, h0, -1);
		GameObject leave = sprite("leave", -7, -1.5f, h0);
		box(leave, 1, 1, true);
		leave.transform.position = new Vector3(-7, -1.5f, -1);
		add<doItScr>(leave, d => d.id = 1);
		// door20 travels between y -1.1 and 2.5 and is created at the bottom of that range. The
		// btnDo on it, with doId 1, is what the floor button drives.
		door2scr door20 = liftDoor("door20", 0.8f, -1.1f, 3, h0, -1.1f, 2.5f);
		btnDo do20 = add<btnDo>(door20.gameObject, b => b.doId = 1);
		GameObject btn20 = obj("btn20", 6, -2.6f, h0);
		sprite("base", 6, -2.6f, btn20);
		sprite("cap", 6, -2.3f, btn20);
		BoxCollider2D btn20box = box(btn20, 1.2f, 0.2f, true);
		// The button's trigger and the girl's own BoxCollider2D are both handed over, and the
		// btnDo on door20 is its target; miss is an empty array.
		add<gameButtonScr2>(btn20, g => { g.onIn = 20; g.go = btn20box; g.go2 = girl.GetComponent<BoxCollider2D>(); g.stuff = do20; g.miss = new GameObject[0]; });
		GameObject crate = sprite("crate", 25.3f, 0.85f, h0);
		add<Rigidbody2D>(crate);
		box(crate, 1, 1);
		solid("shelfH0", 25.3f, -0.15f, 2, 0.3f, h0);
		add<followToScr>(sprite("girlMark", 0, 0, h0), f => { f.target = girl; f.glitch = new Vector2(0, 1.2f); });

		GameObject h2 = obj("h2", 0, 0, house);
		solid("floorH2", 52.5f, -1, 19, 1, h2);
		solid("wallH2", 42.5f, 2, 1, 8, h2);
		solid("wallH2R", 61.5f, 3.5f, 1, 8, h2);
		words("text22", 51.5f, 3.5f, h2, 38);
		// Like door20, door22 starts at the low end of its range, 1 to 4.5. lastButton reaches it
		// through the btnDo added on the next line.
		door2scr door22 = liftDoor("door22", 57, 1, 3, h2, 1, 4.5f);
		btnDo do22 = add<btnDo>(door22.gameObject, b => b.doId = 1);
		GameObject hold = sprite("holdButton", 50, 3, h2);
		box(hold, 1, 1, true);
		hold.transform.position = new Vector3(50, 3, -1);
		add<lastButton>(hold, l => l.door = do22);

		GameObject h3 = obj("h3", 0, 0, house);
		solid("floorH3up", 66, 0.5f, 7, 1, h3);
		solid("floorH3", 71, -2, 17, 1, h3);
		solid("wallH3", 62.25f, 2, 0.5f, 8, h3);
		words("text23", 70, 3.5f, h3, 39);
		GameObject keyOn23 = key("keyOn23", 67, 1.2f, h3);
		GameObject door23 = door("door23", 74, 0, 0.5f, 3, h3);

		GameObject h4 = obj("h4", 0, 0, house);
		solid("floorH4", 97, -2, 19, 1, h4);
		solid("wallH4", 87.5f, 2, 1, 8, h4);
		solid("wallH4mid", 95, 0, 0.6f, 3, h4);
		words("text24", 97, 4.2f, h4, 53);
		// Four floating words spaced 3 apart. For i = 2 the word sits at x 99, shows LocText 42
		// and has positionLoc 3.
		GameObject[] ws = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Each word has no gravity and moves between y -1.5 and 4 through liftScr2. A trigger
			// child 0.4 above it carries moovePlayerInHere.
			int n = i;
			GameObject w = obj("word" + (i + 1), 93 + 3 * i, 3, h4);
			add<TextMesh>(w);
			add<MeshRenderer>(w);
			add<LocText>(w, l => { l.id = 40 + n; l.isMyText = true; });
			add<positionLoc>(w, p => p.id = n + 1);
			add<Rigidbody2D>(w, r => r.gravityScale = 0);
			box(w, 2, 0.4f);
			add<liftScr2>(w, l => l.minMaxY = new Vector2(-1.5f, 4));
			GameObject carry = obj("carry", 93 + 3 * i, 3.4f, w);
			box(carry, 1.8f, 0.4f, true);
			add<moovePlayerInHere>(carry);
			ws[i] = w;
		}

		GameObject h5 = obj("h5", 0, 0, house);
		solid("ledgeH5", 113.5f, -2, 7, 1, h5);
		solid("ledgeH5R", 126.5f, -2, 7, 1, h5);
		solid("floorH5", 120, -10, 22, 1, h5);
		solid("wallH5", 109.5f, -5, 1, 12, h5);
		words("text25", 120, -0.5f, h5, 44);
		GameObject lift5 = sprite("lift5", 118, -8, h5);
		box(lift5, 2, 0.4f);
		// The lift rises from the pit floor's level, -8, up to -1.7, near the ledges on either
		// side at -2.
		add<liftScr>(lift5, l => { l.minY = -8; l.maxY = -1.7f; });

		GameObject h6 = obj("h6", 0, 0, house);
		solid("floorH6", 139, -2.7f, 16, 1, h6);
		solid("floorH6R", 150, -2.7f, 2, 1, h6);
		solid("floorH6low", 148, -9, 8, 1, h6);
		solid("wallH6", 130.5f, 2, 1, 10, h6);
		solid("wallH6R", 151.5f, -3, 1, 14, h6);
		words("text26", 141, 3, h6, 45);
		GameObject key26 = key("key26", 140, -1.9f, h6);
		GameObject door26 = door("door26", 148, -2.7f, 2, 1, h6);

		// The tomb text from h0 goes in as text1 and text2H as text2; the open and close sounds
		// hang off the house object.
		add<roomHscr>(house, r => { r.vDay = vDay; r.vNight = vNight; r.h0 = h0; r.h2 = h2; r.h3 = h3; r.h4 = h4; r.h5 = h5; r.h6 = h6; r.girl = girl; r.keyOn23 = keyOn23; r.girlImage = girlImage; r.text20 = text20; r.text21 = text21; r.text1 = tomb; r.text2 = text2; r.sCls = sound("sCls", house); r.sOpn = sound("sOpn", house); });

		// ---- The last room (stages 27 to 35) and the pit ending ----
		GameObject rl = off(obj("roomL", -80, 0));
		solid("floorLA", 76.5f, -7.65f, 13, 10.7f, rl);
		spikes("spikesL28", 64, -5.8f, 12, 0.6f, rl, 5, new Vector2(73, -1.6f));
		solid("floorLgap", 64, -7, 12, 1, rl);
		solid("ledgeL", 49, -2.7f, 18, 7.6f, rl);
		solid("floorLC", 16, -2.8f, 48, 1, rl);
		GameObject p30 = sprite("platform30", 30, 0.7f, rl);
		box(p30, 1, 6);
		spikes("spikesL30", 30, 4, 1, 0.5f, rl, 6, new Vector2(34, -1.6f));
		// side 0 is the floor in PlayerScr's gameSide numbering.
		GameObject gc = obj("gravReset", 39, -1.5f, rl);
		box(gc, 1, 1.5f, true);
		add<GravityChangerScr>(gc, g => g.side = 0);
		solid("wallL48", 48, 2.2f, 1, 2.2f, rl);
		GameObject gr = off(obj("gravity", 48, 3, rl));
		add<gravRoom>(gr);
		GameObject lastDoor = sprite("lastDoor", 9.5f, 0.1f, rl);
		box(lastDoor, 0.5f, 5);
		TextMesh lastText = words("lastText", 14, 3, rl, -1);
		words("text28", 64, 3, rl, 47);
		words("text29", 48, 5, rl, 52);
		words("text30", 32, 5, rl, 48);
		GameObject gbText = off(words("gbText", 72, 3, rl, 46).gameObject);
		GameObject grad = off(sprite("grad", 4, 0, rl));
		GameObject rooms0 = off(obj("lastStart", 80, 0, rl));
		words("text27", 80, 3, rooms0, 46);
		GameObject deadBody = sprite("body", 75.65f, -2.1f, rl);
		add<Rigidbody2D>(deadBody, r => r.gravityScale = 0);
		GameObject lamp = sprite("lamp", 77, 1, rl);
		// The plank spans y -2.4 to -2.2 and the 0.4 stone centred at -2 has its bottom at -2.2,
		// so the stone starts resting on the plank. showIf on the stone points at the inactive
		// "fright" text.
		GameObject plank = solid("plank", 87.5f, -2.3f, 1.5f, 0.2f, rl);
		GameObject stone = sprite("stone", 87.5f, -2, rl);
		add<Rigidbody2D>(stone);
		box(stone, 0.4f, 0.4f);
		GameObject fright = off(words("fright", 85, 0, rl, 88).gameObject);
		add<hideTime>(fright);
		add<showIf>(stone, s => s.obj = fright);
		solid("floorPit", 91.5f, -13, 18, 1, rl);
		solid("wallPit", 100.5f, -6, 1, 14, rl);
		// Ranges from -11 to -7 and starts at the bottom. Its check lands at -12.6, just under the
		// pit floor's top at -12.5.
		door2scr lastest = liftDoor("lastestDoor", 88, -11, 3, rl, -11, -7);
		GameObject buttonL = sprite("buttonL", 120, -30, rl);
		box(buttonL, 1, 0.5f, true);
		// The platform template is made at the root and left active, not under the last room. It
		// goes to Engine.prefab and is also passed to roomLscr as r.platform.
		GameObject prefab = obj("platform28", 0, 0);
		add<SpriteRenderer>(prefab);
		box(prefab, 2, 0.4f);
		add<platform2scr>(prefab);
		Engine.prefab(prefab);
		add<roomLscr>(rl, r => { r.lastText = lastText; r.platform = prefab; r.platform30 = p30; r.corpse = deadBody; r.gr = gr; r.lastDoor = lastDoor; r.black = black; r.gbText = gbText; r.girl = girl; r.grad = grad; r.buttonL = buttonL; r.rooms = new[] { rooms0 }; r.refr = refr; r.lastestDoor = lastest; });

		// Hands refreshScr eleven objects: the crate, two doors, a key, the stone, the plank, the
		// four floating words and the lamp.
		refr.objs = new[] { crate, door23, door26, key26, stone, plank, ws[0], ws[1], ws[2], ws[3], lamp };
		rs.floors[3] = house;
		// Stages 15 to 18 share the fire room, 19 to 26 the house, and 27 to 35 the last room.
		for (int i = 15; i <= 18; i++) rs.parts[i] = r5;
		for (int i = 19; i <= 26; i++) rs.parts[i] = house;
		for (int i = 27; i <= 35; i++) rs.parts[i] = rl;
		// One entry per stage from 15 to 35, 21 in all, read as start[stage - 15]. Stage 19 gets
		// index 4, (-2.5, -2.1), and stage 35 gets the last entry, (0, 0).
		Vector2[] start = {
			new Vector2(66, 19.4f), new Vector2(61.3f, 19.4f), new Vector2(61.3f, 19.4f), new Vector2(61.3f, 19.4f), new Vector2(-2.5f, -2.1f),
			new Vector2(-2.5f, -2.1f), new Vector2(17, -2.1f), new Vector2(48, 0), new Vector2(63, 1.5f), new Vector2(92, -1), new Vector2(114, -1), new Vector2(134, -1.6f),
			new Vector2(79.5f, -1.7f), new Vector2(73, -1.7f), new Vector2(55, 1.7f), new Vector2(38, -1.7f), new Vector2(20, -1.7f), new Vector2(12, -1.7f), new Vector2(12, -1.7f), new Vector2(7, -1.7f), new Vector2(0, 0) };
		// Laid out the same way as start: 21 camera positions indexed by stage - 15.
		Vector2[] cam = {
			new Vector2(67, 21), new Vector2(67, 21), new Vector2(67, 21), new Vector2(67, 21), new Vector2(0, 0),
			new Vector2(0, 0), new Vector2(17, 0), new Vector2(51.5f, 0), new Vector2(70, 0), new Vector2(97, 0), new Vector2(120, -5), new Vector2(141, 0),
			new Vector2(80, 0), new Vector2(64, 0), new Vector2(48, 0), new Vector2(32, 0), new Vector2(16, 0), new Vector2(16, 0), new Vector2(16, 0), new Vector2(4, 0), new Vector2(0, 0) };
		// Eight girl positions for stages 20 to 27, read as girlStart[stage - 20]. Stage 27 puts
		// her at (78.5, -1.7).
		Vector2[] girlStart = { new Vector2(4.12f, -2.15f), new Vector2(16, -2.1f), new Vector2(47, 0), new Vector2(63, -1), new Vector2(103, -1), new Vector2(126, -1), new Vector2(136, -1.6f), new Vector2(78.5f, -1.7f) };
		for (int i = 15; i <= 35; i++)
		{
			rs.startPos[i] = start[i - 15];
			rs.camPos[i] = cam[i - 15];
		}
		for (int i = 20; i <= 27; i++) rs.girlPos[i] = girlStart[i - 20];
	}
}
