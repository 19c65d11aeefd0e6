// Issue 5: the story room (scene 1), stages 0 to 14; and issue 2's tests of roomScr, PlayerScr and RoomUI.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>
/// Checks the story room's early stages and the shared controls through the Game harness. Each test
/// starts scene 1 with a prefs string, sends scripted frames, pointer moves, clicks, tilt and light
/// readings, and asserts on what is shown, where objects are, which sounds play and the stored
/// progress. Some tests restart partway through to cover a second stage, and RoomUI.block and
/// block_r are set directly to check that blocked input is ignored. The helper start lets the room
/// settle before input, and walk wraps a timed move.
/// </summary>
public class RoomTests
{
	static string text(string name) => Game.get<TextMesh>(name).text;

	/// <summary>
	/// Starts scene 1 with the given prefs and lets two frames pass, so the room has set itself up
	/// before a test acts.
	/// </summary>
	static void start(string prefs)
	{
		Game.start(1, prefs);
		Game.run("frames 2");
	}

	/// <summary>
	/// Maps "left" to clkLeft and any other value to clkRight on b_{dir}, waits the given frames,
	/// then stops through b_right's clkStop in both directions.
	/// </summary>
	static void walk(string dir, int frames) => Game.run($"click b_{dir} clk{(dir == "left" ? "Left" : "Right")}", $"frames {frames}", "click b_right clkStop");

	[Fact]
	public void intro()
	{
		Game.start(1);
		Game.run("frames 1");
		// Entry 99 shows first and entry 1 after 100 frames; the direction buttons stay hidden
		// until START is pressed.
		Assert.Equal(LocScr.getText(99), text("text1"));
		Game.run("frames 100");
		Assert.Equal(LocScr.getText(1), text("text1"));
		Assert.Equal(LocScr.startPos, pos("START"));
		Assert.False(on("b_up") || on("b_left") || on("b_right"));
		Game.run("down @START", "up");
		Assert.True(playing("sound0"));
		Game.run("frames 60");
		Assert.False(on("black"));
		Assert.Equal(1, Game.pref("progress"));
	}

	[Fact]
	public void firstButtons()
	{
		Game.start(1, "progress=2");
		Game.run("frames 60");
		Assert.Equal(LocScr.getText(6), text("text1"));
		Game.run("frames 60");
		Assert.Equal(LocScr.getText(7), text("text1"));
		Assert.True(on("b_up"));
		bool shook = false;
		// Ten up clicks 70 frames apart: a camera y off 0 on the second click, 15 frames in,
		// counts as a shake; entry 8 must show after the third click and entry 9 after the tenth.
		for (int i = 1; i <= 10; i++)
		{
			Game.run("click b_up clkUp", "frames 15");
			shook |= i == 2 && pos("Main Camera").y != 0;
			Game.run("frames 55");
			if (i == 3) Assert.Equal(LocScr.getText(8), text("text1"));
		}
		Assert.True(shook);
		Assert.Equal(LocScr.getText(9), text("text1"));
		Assert.Equal(1.48f, pos("rightT").y, 3);
		// Dragging rightT onto b_left and releasing hides rightT, shows b_left and stores 3.
		Game.run("down @rightT", "move @b_left", "frames 3", "up");
		Assert.False(on("rightT"));
		Assert.True(on("b_left"));
		Assert.Equal(3, Game.pref("progress"));
	}

	[Fact]
	public void hiddenTriangle()
	{
		Game.start(1, "progress=3");
		Game.run("frames 130");
		Assert.Equal(LocScr.getText(11), text("text1"));
		Assert.True(on("b_up") && on("b_left") && !on("b_right"));
		// Pausing sets timeScale to 0; pressing resume shows entry 12, and dragging on to b_right
		// before release reveals that button and stores 4.
		Game.run("click b_pause clkPause", "frames 20");
		Assert.Equal(0, Time.timeScale);
		Game.run("down @resume");
		Assert.Equal(LocScr.getText(12), text("text1"));
		Game.run("move @b_right", "frames 3", "up");
		Assert.True(on("b_right"));
		Assert.Equal(4, Game.pref("progress"));
	}

	[Fact]
	public void walking()
	{
		start("progress=4");
		Game.run("frames 5", "click b_right clkRight", "frames 20");
		// Twenty frames right reach x 1.6, about 0.08 a frame, and the hero stays there after
		// stopping. Ten frames left take it back 0.8 to x 0.8 and flip localScale.x negative.
		Assert.Equal(1.6f, pos("Player").x, 2);
		Game.run("click b_right clkStop", "frames 10");
		Assert.Equal(1.6f, pos("Player").x, 2);
		Game.run("click b_left clkLeft", "frames 10", "click b_left clkStop");
		Assert.Equal(0.8f, pos("Player").x, 2);
		Assert.True(Game.find("Player").transform.localScale.x < 0);
		Game.run("click b_up clkUp", "frames 15");
		float vy = Game.get<Rigidbody2D>("Player").velocity.y;
		Assert.True(vy > 2);
		// A second up click while airborne leaves the vertical speed unchanged.
		Game.run("click b_up clkUp");
		Assert.Equal(vy, Game.get<Rigidbody2D>("Player").velocity.y);
		Game.run("frames 80");
		// With RoomUI.block set, right and up clicks leave the hero at x 0.8.
		RoomUI.block = true;
		Game.run("click b_right clkRight", "click b_up clkUp", "frames 20");
		Assert.Equal(0.8f, pos("Player").x, 2);
	}

	[Fact]
	public void keyAndDoor()
	{
		start("progress=4");
		// Walking right picks up the key (myKey shown, key hidden, sound6); walking back left
		// opens the door with sound7, uses the key, stores 5 and moves the camera to x -13.
		walk("right", 120);
		Assert.True(on("myKey"));
		Assert.False(on("key"));
		Assert.True(playing("sound6"));
		walk("left", 250);
		Assert.True(playing("sound7"));
		Assert.False(on("myKey"));
		Assert.Equal(5, Game.pref("progress"));
		Assert.Equal(LocScr.getText(14), text("text2"));
		Assert.Equal(new Vector3(-13, 0, -10), pos("Main Camera"));
		// roomScr.plus saved the stage; a restart (loadlLevel) puts the hero at its start
		Game.run("click RoomUI clkRestart", "frames 1");
		Assert.Equal(new Vector3(-10, -3.5f, 0), pos("Player"));
	}

	[Fact]
	public void liftRoom()
	{
		start("progress=5");
		Game.run("click b_left clkLeft", "frames 35", "click b_up clkUp", "frames 60", "click b_left clkStop", "frames 30");
		Assert.Equal(6, Game.pref("progress"));
		Assert.False(on("platf"));
		walk("right", 20);
		Assert.True(on("myKey"));
		walk("left", 130);
		// Pressing the hero drops the key at the pointer, (-20, 0). After release it holds the
		// button and lifts the lift above -3, but the stage stays at 6 until a light of 200 is
		// read.
		Game.run("down @Player");
		Assert.False(on("myKey"));
		Game.run("move -20 0");
		Assert.Equal(new Vector3(-20, 0, 0), pos("dropKey"));
		Game.run("up", "frames 60");
		Assert.True(Game.get<gameButtonScr>("button").isPressed);
		Assert.True(pos("lift").y > -3);
		Assert.Equal(6, Game.pref("progress"));
		Game.run("light 200", "frames 150");
		Assert.Equal(7, Game.pref("progress"));
		Assert.False(on("floor0") || on("floor4"));
		Assert.True(on("platf"));
	}

	[Fact]
	public void lightRiddle()
	{
		Game.start(1, "progress=7");
		// A dim reading (40) shows a black cover and entry 16 and blocks input. A bright one (200)
		// removes both, shows 18 and stores 8; 50 frames later entry 19 shows and superKey is
		// falling.
		Game.run("light 40", "frames 2");
		Assert.True(on("cover"));
		Assert.Equal(Color.black, Game.get<SpriteRenderer>("cover").color);
		Assert.Equal(LocScr.getText(16), text("text4"));
		Assert.True(RoomUI.block);
		Game.run("light 200", "frames 2");
		Assert.False(on("cover") || RoomUI.block);
		Assert.Equal(LocScr.getText(18), text("text4"));
		Assert.Equal(8, Game.pref("progress"));
		Game.run("frames 50");
		Assert.Equal(LocScr.getText(19), text("text4"));
		Assert.True(Game.get<Rigidbody2D>("superKey").velocity.y < 0);
		// bright: white, and a restart at 7 restores the saved cover
		Game.start(1, "progress=7");
		Game.run("light 200", "frames 2");
		Assert.Equal(LocScr.getText(17), text("text4"));
		// With isLight=1 the cover comes back white, and a dim reading of 40 is what clears it and
		// stores 8.
		Game.start(1, "progress=7 isLight=1");
		Game.run("frames 2");
		Assert.True(on("cover"));
		Assert.Equal(Color.white, Game.get<SpriteRenderer>("cover").color);
		Game.run("light 40", "frames 2");
		Assert.Equal(8, Game.pref("progress"));
	}

	[Fact]
	public void longRoomWalk()
	{
		start("progress=8");
		Game.run("frames 60");
		walk("right", 20);
		Assert.Equal(9, Game.pref("progress"));
		Game.run("down @superKey", "move -18 8", "frames 30");
		Assert.Equal(-18, pos("superKey").x, 0);
		// At stage 11 the walk stops before x 11.7. Holding NOT shows not and disables door2's
		// collider, so walking reaches 12; releasing enables door2 again.
		start("progress=11");
		walk("right", 200);
		Assert.True(pos("Player").x < 11.7f);
		Game.run("down @NOT");
		Assert.True(on("not"));
		Assert.False(Game.get<BoxCollider2D>("door2").enabled);
		walk("right", 150);
		Assert.Equal(12, Game.pref("progress"));
		Game.run("up", "frames 1");
		Assert.True(Game.get<BoxCollider2D>("door2").enabled);
		walk("right", 150);
		// A further walk stops short of x 29.2 with RoomUI.block_r set.
		Assert.True(RoomUI.block_r);
		Assert.True(pos("Player").x < 29.2f);
	}

	[Fact]
	public void superKeyPushesHero()
	{
		start("progress=12");
		walk("right", 150);
		// Dragging superKey to (38, 5.6) pushes the hero beyond x 35 and stores 13.
		Game.run("down @superKey", "move 38 5.6", "frames 80", "up");
		Assert.True(pos("Player").x > 35);
		Assert.Equal(13, Game.pref("progress"));
	}

	[Fact]
	public void longRoomEnd()
	{
		start("progress=13");
		// Tilting right for 100 frames hides wall2.
		Game.run("tilt 1 0", "frames 100", "tilt 0 0");
		Assert.False(on("wall2"));
		Game.run("down @superKey", "move 34.5 8", "frames 20");
		// Swinging superKey between x 41 and 37 seven times, 30 frames each way, then to 34, hides
		// wall and plays sound10.
		for (int i = 0; i < 7; i++) Game.run("move 41 8", "frames 30", "move 37 8", "frames 30");
		Game.run("move 34 8", "frames 40", "up");
		Assert.False(on("wall"));
		Assert.True(playing("sound10"));
		walk("right", 350);
		Assert.Equal(14, Game.pref("progress"));
		Game.start(1, "progress=14");
		// At stage 14, dragging superKey to (58, 6.5) shows entry 26 and hides plat3.
		Game.run("frames 5", "down @superKey", "move 58 6.5", "frames 40", "up", "frames 30");
		Assert.Equal(LocScr.getText(26), text("text14"));
		Assert.False(on("plat3"));
		Game.run("click b_right clkRight");
		// Sixteen up clicks 40 frames apart while moving right reach 15, after which entry 27
		// shows and, 100 frames later, entry 28.
		for (int i = 0; i < 16; i++) Game.run("click b_up clkUp", "frames 40");
		Assert.Equal(15, Game.pref("progress"));
		Game.run("frames 2");
		Assert.Equal(LocScr.getText(27), text("text5"));
		Game.run("frames 100");
		Assert.Equal(LocScr.getText(28), text("text5"));
	}

	[Fact]
	public void resumedAsReachedInPlay()
	{
		// A start at 30 must build the room as if the earlier stages had been played: their
		// objects hidden or shown and the camera at x 32.
		Game.start(1, "progress=30");
		Game.run("frames 2");
		Assert.False(on("rightT") || on("leftT") || on("key2") || on("key1") || on("floor0") || on("wall") || on("wall2") || on("plat3") || on("wallR1") || on("Girl"));
		Assert.True(on("wall1") && on("floor4") && on("platf"));
		Assert.Equal(new Vector3(32, 0, -10), pos("Main Camera"));
		Game.start(1, "progress=27");
		Game.run("frames 2");
		Assert.Equal(78.5f, pos("Girl").x);
		Game.start(1, "progress=33");
		// From 33, tilting left for 100 frames reaches 34.
		Game.run("frames 2", "tilt -1 0", "frames 100");
		Assert.Equal(34, roomScr.progress);
	}

	[Fact]
	public void deaths()
	{
		start("progress=5");
		// Walking left at stage 5 leaves a Corpse at x -15 and respawns the hero at (-10, -3.5).
		walk("left", 100);
		Assert.True(on("Corpse"));
		Assert.Equal(-15, pos("Corpse").x, 0);
		Assert.Equal(new Vector3(-10, -3.5f, 0), pos("Player"));
		// dieId 2: respawn point, the key above it
		start("progress=9");
		walk("right", 130);
		Assert.Equal(new Vector3(-20, 5.55f, 0), pos("Player"));
		Assert.Equal(-20, pos("superKey").x);
		Assert.Equal(-15, pos("Corpse").x, 0);
		// dieId 1: the lift room reset
		start("progress=6");
		// At stage 6 the hero respawns at x -25 with key1 back and myKey hidden.
		walk("right", 130);
		Assert.Equal(-25, pos("Player").x);
		Assert.True(on("key1"));
		Assert.False(on("myKey"));
		// liftShape: the lift comes down on a grounded hero
		Game.run("frames 60");
		walk("right", 55);
		Game.run("frames 100");
		walk("left", 90);
		Game.run("frames 40");
		// This death returns the hero to (-25, -3.5) and leaves no Corpse.
		Assert.Equal(new Vector3(-25, -3.5f, 0), pos("Player"));
		Assert.False(on("Corpse"));
	}

	[Fact]
	public void pause()
	{
		Game.start(1, "progress=2");
		Game.run("frames 5", "click b_pause clkPause", "frames 20");
		Assert.True(on("pause"));
		Assert.Equal(0, Time.timeScale);
		// While paused, pauseBlock sits at y 960.
		Assert.Equal(960, pos("pauseBlock").y);
		Game.run("click pause resumeGame", "frames 20");
		Assert.False(on("pause"));
		Assert.Equal(1, Time.timeScale);
		// Resuming only 3 frames after pausing still returns timeScale to 1.
		Game.run("click b_pause clkPause", "frames 3", "click pause resumeGame", "frames 20");
		Assert.True(!on("pause") && Time.timeScale == 1);
		Game.run("click b_pause clkPause", "click pause clkMenu");
		// Only the output after "scene 1 loaded" is searched, so the check needs a scene 0 load
		// that follows it.
		Assert.Contains("scene 0 loaded", Game.printed.Substring(Game.printed.IndexOf("scene 1 loaded")));
	}

	[Fact]
	public void help()
	{
		Game.start(1, "progress=3 lang=1");
		Game.run("frames 5", "click b_help clkHelp");
		Assert.True(on("help"));
		// lang=1 gives the Russian help text, which hides again within 200 frames.
		Assert.StartsWith("Нажми на Паузу", Game.get<Text>("helpText").text);
		Game.run("frames 200");
		Assert.False(on("help"));
	}

	[Fact]
	public void sound()
	{
		// With sound=0 and music=0, neither music nor sound1 plays, while the music volume still
		// reads 0.15.
		Game.start(1, "progress=2 sound=0 music=0");
		Game.run("frames 110");
		Assert.False(playing("music"));
		Assert.Equal(0.15f, Game.get<AudioSource>("music").volume);
		for (int i = 0; i < 3; i++) Game.run("click b_up clkUp", "frames 70");
		Assert.False(playing("sound1"));
	}

	[Fact]
	public void girlTakesControls()
	{
		Game.start(1, "progress=20");
		Game.run("frames 2", "click RoomUI clkChange");
		// After clkChange, walking right moves only the girl, and block_r stops her as it stops
		// the hero.
		Vector3 boy = pos("Player"), girl = pos("Girl");
		Game.run("click b_right clkRight", "frames 10");
		Assert.Equal(boy.x, pos("Player").x);
		Assert.True(pos("Girl").x > girl.x + 0.5f);
		Game.run("click b_right clkStop");
		RoomUI.block_r = true;
		girl = pos("Girl");
		Game.run("click b_right clkRight", "frames 10");
		Assert.Equal(girl.x, pos("Girl").x);
	}
}
