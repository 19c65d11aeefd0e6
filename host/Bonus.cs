// Scene 13, the bonus world: screens 14 wide side by side (the camera shows x -7 to 7 of each, centred at 14 * id).
// 0: the fog (platno) and the first girl; 1: a cliff the hand (taskalka) lifts the boy up to the second girl;
// 2: a pit (blockBonus); nextViews (ids 3 to 6) jump to screens 3 to 6, with things that move; 6: the last girl and the end.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static void bonusWorld()
	{
		bonusWorldScr bws = null;
		// levelCore builds the shared camera, UI and boy, and runs this lambda on _Scriptor
		// between worldScr and levelUI, so bws is set before the wiring at the end of this method;
		// the boy starts at (-5, -1.8) on screen 0.
		LevelCore c = levelCore(-5, -1.8f, s => bws = add<bonusWorldScr>(s));
		// Half the view's height, so 7.875 high; at a 16:9 aspect that is 7.875 * 16 / 9 = 14
		// wide, one screen.
		c.cam.orthographicSize = 3.9375f;
		GameObject boy = c.player;

		solid("wallL", -7.5f, 0, 1, 20);
		// Spans x -7 to 17 with its top at -3.45 + 1.05 = -2.4, the level ground height the boy
		// stands on at y -1.8.
		solid("ground", 5, -3.45f, 24, 2.1f);
		// The cliff spans x 17 to 25 with its top at y 1.5, where the second girl's 1.2-high box,
		// centred at 2.1, rests.
		solid("cliff", 21, -0.45f, 8, 3.9f);
		// Spans x 29 to 36 with its top at y -0.5; the gap from 25 to 29 is the pit that
		// blockBonus fills.
		solid("ground2", 32.5f, -2.5f, 7, 4);
		// Runs from x 36 to 92, covering screens 3 to 6, with the same top at y -2.4 as the first
		// ground.
		solid("groundEnd", 64, -3.45f, 56, 2.1f);
		solid("wallR", 91.5f, 0, 1, 20);

		// The fog tile sits under the inactive prefabs object and goes to platno as go, with a 14
		// by 8 size, one screen's width.
		GameObject prefabs = off(obj("prefabs"));
		GameObject fog = sprite("fogTile", 0, 0, prefabs);
		fog.tag = "noJump";
		box(fog, 1, 1, true);
		add<platnoStuff>(fog);
		add<platno>(obj("platno"), p => { p.go = fog; p.w = 14; p.h = 8; });

		GameObject[] texts = new GameObject[2];
		for (int k = 0; k < 2; k++)
			texts[k] = off(words("text" + k, 14 * k, 2.5f, null, 86 + k, false).gameObject);
		float[] gx = { 6, 19.5f }, gy = { -1.8f, 2.1f };
		for (int k = 0; k < 2; k++)
		{
			GameObject g = sprite("girl" + (k + 1), gx[k], gy[k]);
			box(g, 1, 1.2f, true);
			// A per-pass copy, so each girl's lambda gets 1 or 2 and not the loop variable's later
			// value.
			int id = k + 1;
			add<bonusGirl>(g, b => b.id = id);
		}
		// The hand starts off, at the boy's own start point.
		GameObject hand = off(sprite("taskalka", -5, -1.8f));
		box(hand, 0.8f, 0.8f, true);
		add<taskalkaScr>(hand, t => { t.tr = boy.transform; t.rb = boy.GetComponent<Rigidbody2D>(); t.lps = c.lps; });
		GameObject pit = obj("blockBonus", 27, -3.5f);
		box(pit, 4, 1, true);
		add<blockBonus>(pit, b => b.tr = boy.transform);
		for (int id = 3; id <= 6; id++)
		{
			// Each trigger sits half a unit inside its screen's left edge, e.g. id 3 at 14 * 3 -
			// 6.5 = 35.5, and sends the view to x 42, that screen's centre.
			GameObject nv = obj("nextView" + id, 14 * id - 6.5f, 0);
			box(nv, 1, 10, true);
			int v = id;
			add<nextView>(nv, n => { n.id = v; n.vec = new Vector2(14 * v, 0); });
		}
		add<bonusPause>(sprite("cloud", 42, 2.5f), b => { b.start = 3; b.end = 3; b.speed = 0.03f; });
		add<animStuff>(sprite("bird", 62, 2.8f), a => { a.start = 64; a.end = 48; a.speed = -0.05f; });
		GameObject mill = sprite("windmill", 56, 0.5f);
		mill.transform.rotation = Quaternion.Euler(0, 0, 30);
		// The windmill starts at 30 degrees, inside the 10 to 50 range spinStuff is given.
		add<spinStuff>(mill, s => { s.min = 10; s.max = 50; s.speed = 0.5f; });

		GameObject last = sprite("lastGirl", 88, -1.8f);
		box(last, 1, 1.2f, true);
		add<bonusLastGirl>(last, b => b.sr = last.GetComponent<SpriteRenderer>());
		GameObject endAnim = off(obj("endAnim", 88, 0));
		GameObject endText = obj("endText", 88, 1.5f, endAnim);
		add<MeshRenderer>(endText);
		add<TextMesh>(endText, t => t.text = "THE END");
		GameObject endFigure = sprite("endFigure", 87, -1.8f, endAnim);
		add<endAnimbonus>(endAnim, e => { e.g1 = endText; e.g2 = endFigure; e.t1 = 1; e.t2 = 2; e.t3 = 3; });
		// A child of the camera, so the overlay follows every screen change; it starts fully
		// transparent.
		GameObject black = sprite("blackOver", 0, 0, c.cam.gameObject);
		black.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
		GameObject fin = off(ui("fin", 960, 540, c.canvas));
		add<Text>(fin, t => t.text = "HOME");

		AudioSource rain = sound("rain");
		// Wiring runs last, once every object bws needs has been built.
		bws.boy = boy; bws.taskalka = hand; bws.endanim = endAnim; bws.myCam = c.cam.transform;
		bws.mus = c.music; bws.click = c.click; bws.rain = rain; bws.black = black.GetComponent<SpriteRenderer>();
		bws.texts = texts; bws.f2 = fin;
		bws.b1 = c.bLeft; bws.b2 = c.bRight; bws.b3 = c.bJump; bws.b4 = c.pauseB; bws.b5 = c.hintB;
	}
}
