// Scenes 2 (the story's end), 12 (the closing text) and 13 (the bonus world).
using UnityEngine;

public static partial class Scenes
{
	// The girl walks in from the left at the heroes' pace; the boy waits ahead of her. The view is 20 wide (EndScr), x 0 to 20.
	static void end()
	{
		camera(10, 0);
		AudioSource music = sound("music");
		music.volume = 0;
		music.Play();
		solid("floor", 10, -4.5f, 80, 1);
		GameObject girl = obj("girl", -4, -3);
		box(girl, 1, 2);
		Rigidbody2D grb = add<Rigidbody2D>(girl, r => r.velocity = new Vector2(3.4f, 0));
		GameObject boy = obj("boy", 12, -3);
		box(boy, 1, 2);
		Rigidbody2D brb = add<Rigidbody2D>(boy);
		SpriteRenderer he = add<SpriteRenderer>(obj("he", 10, 2.5f), s => s.color = new Color(1, 1, 1, 0));
		EndScr es = add<EndScr>(obj("_Scriptor"), e => { e.grl = girl.transform; e.girl = grb; e.boy = brb; e.he = he; e.music = music; });
		add<endTouchHeroScr>(boy, t => t.es = es);
	}

	static void megaend()
	{
		camera();
		GameObject text = obj("text", 0, 0);
		add<MeshRenderer>(text);
		TextMesh tm = add<TextMesh>(text);
		add<megaendScr>(obj("_Scriptor"), m => m.text = tm);
	}

	static void bonus()
	{
		bonusWorld();
	}
}
