// Scenes 3 to 11, the levels: one shared builder for what every level holds, then each level's own objects.
// The camera (lvlCamera) shows x -8 to 8, y -4.5 to 4.5; the ground's top is y -2.4, where the boy (1.2 high) stands at y -1.8.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// What the shared builder made, for each level's own part (and the bonus world) to wire to.
	class LevelCore
	{
		public GameObject scriptor, player, girl, canvas, bLeft, bRight, bJump, pauseB, hintB, wallL;
		public Camera cam;
		public worldScr ws;
		public levelUI lui;
		public lvlPlayerScr lps;
		public levelEndBg leb;
		public AudioSource click, music;
	}

	// A sound that plays on load, as a scene's music does (playOnAwake).
	static AudioSource lvMusic(string name, GameObject parent = null)
	{
		AudioSource a = sound(name, parent);
		a.Play();
		return a;
	}

	// The camera, the end background, _Scriptor (worldScr, then `own` scripts, then levelUI), the UI with the pause panel
	// and the ask and help windows, and the boy.
	static LevelCore levelCore(float bx, float by, Action<GameObject> own = null)
	{
		LevelCore c = new LevelCore();
		c.cam = camera();
		GameObject bg = sprite("levelEndBg", 0, 0, c.cam.gameObject);
		c.leb = add<levelEndBg>(bg, l => l.sr = new[] { bg.GetComponent<SpriteRenderer>() });
		c.scriptor = obj("_Scriptor");
		c.click = sound("click", c.scriptor);
		c.music = lvMusic("music", c.scriptor);

		c.player = obj("Player", bx, by, null, "Player");
		add<SpriteRenderer>(c.player);
		add<Rigidbody2D>(c.player);
		box(c.player, 0.8f, 1.2f);
		add<Animator>(c.player);
		add<ConstantForce2D>(c.player);
		GameObject check = obj("groundCheck", bx, by - 0.65f, c.player);
		c.lps = add<lvlPlayerScr>(c.player, p => { p.speed = 4; p.jumpPower = 400; p.m_GroundCheck = check.transform; });

		c.canvas = ui("Canvas");
		c.bLeft = button("bLeft", 150, 150, c.canvas);
		c.bRight = button("bRight", 400, 150, c.canvas);
		c.bJump = button("bJump", 1770, 150, c.canvas);
		c.pauseB = button("pauseB", 1820, 1000, c.canvas);
		c.hintB = button("hintB", 1680, 1000, c.canvas);
		GameObject black = off(ui("uiBlack", 960, 540, c.canvas));
		add<Image>(black, i => i.color = Color.black);
		// The pause panel waits above the screen's top and slides 280 px down (levelPause).
		GameObject pause = off(ui("levelPause", 960, 1100, c.canvas));
		add<Image>(pause);
		foreach (string b in new[] { "bMenu", "bResume", "bSound", "bMusic" }) button(b, 960, 1100, pause);
		add<levelPause>(pause, p => p.pauseBlock = pause);
		GameObject ask = off(ui("askWindow", 960, 540, c.canvas));
		add<Image>(ask);
		add<Text>(ui("askText", 960, 640, ask), t => t.text = "?");
		GameObject no = button("b_no", 760, 400, ask), yes = button("b_yes", 1160, 400, ask);
		GameObject help = off(ui("helpWindow", 960, 540, c.canvas));
		add<Image>(help);
		Text helpText = add<Text>(ui("helpText", 960, 640, help));
		GameObject ok = button("b_ok", 760, 400, help), skip = button("b_skip", 1160, 400, help);

		c.ws = add<worldScr>(c.scriptor, w => { w.boy = c.lps; w.leb = c.leb; w.sClick = c.click; w.sMusic = c.music; });
		own?.Invoke(c.scriptor);
		c.lui = add<levelUI>(c.scriptor, u =>
		{
			u.pause = pause; u.black = black; u.askWindow = ask; u.helpWindow = help;
			u.b_skip = skip; u.b_no = no; u.b_yes = yes; u.b_ok = ok; u.helpText = helpText;
		});
		return c;
	}

	// A level's ground (its top at y -2.4 from x gl to gr), the walls at the screen's sides, the girl and the spikes,
	// which put the boy back at his start.
	static void levelWorld(LevelCore c, float gl, float gr, float gx, float gy, float sx, float sy, float sw, float sh, bool ghost = true)
	{
		solid("ground", (gl + gr) / 2, -3.45f, gr - gl, 2.1f);
		c.wallL = solid("wallL", -8.5f, 0, 1, 20);
		solid("wallR", 8.5f, 0, 1, 20);
		c.girl = sprite("Girl", gx, gy);
		box(c.girl, 1, 1.2f, true);
		if (ghost) c.ws.girl = add<lvlGhostGirl>(c.girl);
		GameObject spikes = sprite("spikes", sx, sy);
		box(spikes, sw, sh, true);
		Vector3 p = c.player.transform.position;
		add<levelShape>(spikes, s => s.res = new Vector2(p.x, p.y));
	}

	static void level(int n)
	{
		if (n == 11)
		{
			lastLevel();
			return;
		}
		LevelCore c = levelCore(-6.1f, -1.8f, s =>
		{
			if (n == 8) add<level6grav>(s);
		});
		add<lvlCamera>(c.cam.gameObject, k => k.needWidth = 8);
		switch (n)
		{
			case 3: // level 1: just walk to her; spikes in the corner behind the start
				levelWorld(c, -20, 20, 6, -1.8f, -7.6f, -2.2f, 0.8f, 0.4f);
				break;
			case 4: // level 2: spikes to jump over
				levelWorld(c, -20, 20, 6, -1.8f, 0, -2.2f, 1.6f, 0.4f);
				break;
			case 5: // level 3: a block, then a wide row of spikes
				levelWorld(c, -20, 20, 6.5f, -1.8f, 1.7f, -2.2f, 2.6f, 0.4f);
				solid("block", -0.9f, -1.65f, 1, 1.5f);
				break;
			case 6: // level 4: a pit too wide to jump, spikes at its bottom; the I of "IQ" shows the bridge
				levelWorld(c, -20, -3, 7, -1.8f, 1, -4.2f, 8, 0.4f);
				solid("ground2", 7, -3.45f, 4, 2.1f);
				GameObject bridge = off(sprite("bridge", 1, -2.9f));
				box(bridge, 8, 1);
				GameObject page1 = obj("page1", 0, 2.5f), page2 = off(obj("page2", 0, 2.5f));
				GameObject i = sprite("I", -1, 2.5f, page1);
				box(i, 0.6f, 1.2f);
				add<touchThisLevel>(i, t => { t.isThis = true; t.go = bridge; });
				GameObject q = sprite("Q", 0.2f, 2.5f, page1);
				box(q, 1, 1.2f);
				add<touchThisLevel>(q, t => t.go = bridge);
				GameObject next = sprite("bNext", 2.5f, 2.5f, page1);
				box(next, 1, 1);
				add<levelButtons>(next, b => { b.go1 = page1; b.go2 = page2; });
				add<TextMesh>(obj("question2", 0, 3, page2), t => t.text = "?");
				GameObject back = sprite("bBack", 2.5f, 2.5f, page2);
				box(back, 1, 1);
				add<levelButtons>(back, b => { b.go1 = page2; b.go2 = page1; });
				break;
			case 7: // level 5: three flowers here and one in the menu bring the girl
				levelWorld(c, -20, 20, 5, -1.8f, -7.6f, -2.2f, 0.8f, 0.4f);
				off(c.girl);
				add<level5scr>(c.scriptor, l => l.girl = c.girl);
				AudioSource fs = sound("flowerSound");
				float[] fx = { -4, 0, 4.5f }, fy = { 1.5f, 3, 0.5f };
				for (int k = 0; k < 3; k++)
				{
					GameObject f = sprite("flower" + (k + 1), fx[k], fy[k]);
					box(f, 0.8f, 0.8f, true);
					int id = k + 1;
					add<touchLevel5>(f, t => { t.id = id; t.aus = fs; });
				}
				break;
			case 8: // level 6: the girl is up under the ceiling behind a wall; the phone's tilt turns gravity (level6grav)
				levelWorld(c, -20, 20, 6, 3.85f, 6, -2.2f, 3, 0.4f);
				solid("ceiling", 0, 4.95f, 20, 1);
				solid("wall", 3, -0.2f, 1, 4.4f);
				break;
			case 9: // level 7: the girl is on a ledge too high to jump to; the figures, dragged, stay as platforms
				levelWorld(c, -20, 20, 7.4f, 1.9f, -7.6f, -2.2f, 0.8f, 0.4f);
				solid("ledge", 6, -0.55f, 4, 3.7f);
				float[] px = { -3, 0 }, py = { 2.5f, 3 };
				for (int k = 0; k < 2; k++)
				{
					GameObject f = sprite(k == 0 ? "figure" : "figure2", px[k], py[k]);
					add<Rigidbody2D>(f, r => r.gravityScale = 0);
					box(f, 1.2f, 1.2f);
					add<levelReplaseStuff>(f);
				}
				break;
			case 10: // level 8: the way right leads back (level8stuff); the girl is behind, past the left edge
				levelWorld(c, -20, 20, -10.5f, -1.8f, 7.6f, -2.2f, 0.8f, 0.4f);
				c.wallL.transform.position = new Vector3(-13, 0, 0);
				GameObject l8 = obj("level8stuff", 6, -1.5f);
				box(l8, 1, 3, true);
				add<level8stuff>(l8, l => l.p1 = -5);
				break;
		}
	}

	// Level 9, the last (scene 11): in the dark (black, whose walls hold the boy) until the light button; the girl follows
	// him (fakeGirl); wagons run down through the floor, the bag dragged to iresume blinks and starts the cars (mus, sou);
	// the door, the colour tile, the glitching button, and the ending (anim: onBlack, levelLastEndAnim) that loads scene 12.
	static void lastLevel()
	{
		lastLevelScr lls = null;
		LevelCore c = levelCore(3, -1.6f, s => lls = add<lastLevelScr>(s));
		add<lvlCamera>(c.cam.gameObject, k => k.needWidth = 8);
		levelWorld(c, -20, 20, 4, -1.6f, -2.5f, -2.25f, 0.6f, 0.3f, false);
		GameObject girl = c.girl, boy = c.player;
		add<Rigidbody2D>(girl);
		box(girl, 0.6f, 1.2f);
		add<Animator>(girl);
		add<fakeGirl>(girl, f => { f.cam = c.cam; f.lls = lls; f.boy = boy.GetComponent<Rigidbody2D>(); });

		GameObject black = sprite("black", 0, 0);
		black.GetComponent<SpriteRenderer>().color = Color.black;
		solid("darkL", 2.5f, 0, 0.1f, 10, black);
		solid("darkR", 3.45f, 0, 0.1f, 10, black);
		GameObject light = off(sprite("light", 0, 0));
		GameObject bLight = button("bLight", 960, 1000, c.canvas);

		someStuffmove[] moves = new someStuffmove[4];
		string[] mn = { "wagon1", "wagon2", "mus", "sou" };
		float[] mx = { -1.5f, -3.5f, 0.2f, 1.6f }, my = { 2, -3, 3.8f, 3.8f };
		for (int k = 0; k < 4; k++)
		{
			GameObject m = sprite(mn[k], mx[k], my[k]);
			box(m, 1, 1.5f, true);
			moves[k] = add<someStuffmove>(m, s => { s.girl = girl.transform; s.boy = boy.transform; s.min = -6; s.max = 6; });
			if (k > 1) moves[k].enabled = false;
		}
		GameObject bag = sprite("bag", 6.5f, 2.5f);
		add<Rigidbody2D>(bag, r => r.gravityScale = 0);
		box(bag, 1, 1, true);
		GameObject glitch = sprite("bagGlitch", 6.5f, 2.5f, bag);
		AudioSource up = sound("bagUp"), down = sound("bagDown");
		add<bagPauseScr>(bag, b => { b.go = glitch; b.ss1 = moves[0]; b.ss2 = moves[1]; b.lls = lls; b.s1 = up; b.s2 = down; });
		box(obj("iresume", -6.5f, 3), 1.5f, 1.5f, true);

		GameObject door = sprite("door", -7.2f, -1.6f);
		box(door, 1, 2, true);
		GameObject bDoor = off(button("bDoor", 200, 500, c.canvas)), doorOpen = off(sprite("doorOpen", -7.2f, -1.6f));
		add<lastLevelDoor>(door, d => { d.but = bDoor; d.g1 = doorOpen; d.gos = new[] { c.bLeft, c.bRight, c.bJump, c.pauseB, c.hintB }; });
		GameObject tile = sprite("colorTile", -5.2f, -2.3f);
		box(tile, 1, 0.3f, true);
		add<changeColors>(tile);
		GameObject[] w = new GameObject[6];
		for (int k = 0; k < 6; k++)
		{
			w[k] = sprite("w" + (k + 1), -6 + 2.4f * k, 4);
			if (k == 0 || k == 3) off(w[k]);
		}
		GameObject doit = sprite("doit", -0.5f, 2);
		box(doit, 1, 1, true);
		GameObject doitShow = off(sprite("doitShow", -0.5f, 3));
		AudioSource d1 = sound("doitSound1"), d2 = sound("doitSound2");
		add<doitLastLelvel>(doit, d => { d.s1 = d1; d.s2 = d2; d.go = doitShow; });
		GameObject lagButton = sprite("lagButton", 5, 0.5f);
		GameObject lagGhost = off(sprite("lagGhost", 5, 0.5f, lagButton));
		add<lagAnimButton>(lagButton, l =>
		{
			l.go = lagGhost;
			l.vects = new[] { new Vector3(0, 0, 0), new Vector3(1, 0.5f, 0), new Vector3(-1, -0.5f, 0), new Vector3(0.5f, -1, 0) };
			l.times = new[] { 1, 0.2f, 2, 0.2f };
		});
		add<goInvis>(sprite("darkTitle", 0, 1.5f), g => { g.speed = 0.01f; g.delay = 3; });

		GameObject bg2 = sprite("levelEndBg2", 0, 0, c.cam.gameObject);
		GameObject post = off(ui("post", 960, 540, c.canvas));
		add<Image>(post);
		button("bRestart", 960, 400, post);
		LevelEndBg2 leb2 = add<LevelEndBg2>(bg2, l => { l.sr = new[] { bg2.GetComponent<SpriteRenderer>() }; l.post = post; });

		GameObject anim = off(obj("anim"));
		GameObject figures = off(obj("endFigures", 0, 0, anim));
		GameObject figBoy = sprite("figBoy", -5, -1.6f, figures), figGirl = sprite("figGirl", -4, -1.6f, figures);
		add<levelLastEndAnim>(figures, l =>
		{
			l.g1 = figBoy; l.g2 = figGirl;
			l.boy = boy.GetComponent<SpriteRenderer>(); l.girl = girl.GetComponent<SpriteRenderer>();
		});
		GameObject endText = off(obj("endText", 0, 2, anim));
		add<MeshRenderer>(endText);
		TextMesh tm = add<TextMesh>(endText, t => t.color = new Color(1, 1, 1, 0));
		Animator bgAnim = add<Animator>(obj("bgAnim"));
		GameObject[] lags = new GameObject[3];
		for (int k = 0; k < 3; k++) lags[k] = sprite("lag" + (k + 1), -4 + 4 * k, 0.5f);
		GameObject lagLine = sprite("lagLine", 0, 0.5f);
		add<animLag>(lags[0], a => a.go = lagLine);
		add<onBlack>(anim, o => { o.go1 = figures; o.go2 = endText; o.lls = c.scriptor; o.anmtr = bgAnim; o.lags = lags; });

		AudioSource endMusic = sound("endMusic");
		lls.lui = c.lui; lls.leb2 = leb2; lls.bg2 = sprite("bg2", 0, 0); lls.anim = anim;
		lls.pauseB = c.pauseB; lls.hintB = c.hintB; lls.bLight = bLight; lls.black = black; lls.light = light;
		lls.mus = moves[2].gameObject; lls.sou = moves[3].gameObject;
		lls.w1 = w[0]; lls.w2 = w[1]; lls.w3 = w[2]; lls.w4 = w[3]; lls.w5 = w[4]; lls.w6 = w[5];
		lls.boy = boy; lls.girl = girl; lls.tm = tm; lls.s1 = c.music; lls.s2 = endMusic;
	}
}
