// The story room's stages 15 to 35 and the pit ending (issue 6), one test a job.
using System;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// Drives the story room's later stages, and the pit ending, through the Game harness. Each test
/// starts scene 1 with a settings string such as "progress=15". It then feeds scripted input
/// through Game.run (frames, pointer down/move/up, button clicks, tilt, focus) and asserts on
/// object activity, positions, texts, sounds and stored prefs. Several tests call Game.start again
/// partway through to check another stage. The class keeps no fields; the helpers text, put, swipe
/// and press only wrap common reads and input sequences, and commands reach the game in the order
/// listed.
/// </summary>
public class RoomLateTests
{
	/// <summary>
	/// Reads the string a named TextMesh shows, so it can be compared with a LocScr.getText entry.
	/// </summary>
	static string text(string name) => Game.get<TextMesh>(name).text;
	/// <summary>
	/// Moves an object by writing its transform position directly, with z fixed at 0, instead of
	/// walking it there; the frames run afterwards let the game react to the new place.
	/// </summary>
	static void put(string name, float x, float y) => Game.find(name).transform.position = new Vector3(x, y, 0);

	[Fact]
	public void fireLitByHoldingNearHero()
	{
		Game.start(1, "progress=15");
		Game.run("frames 110");
		Assert.Equal(LocScr.getText(28), text("text5"));
		// Holds the pointer on the hero for 100 frames, releases, and holds again; progress must
		// still read 15 right after, because the fire only shows after the next 60 frames.
		Game.run("down @Player", "frames 100", "up", "down @Player", "frames 100");
		Assert.Equal(15, roomScr.progress);
		Game.run("frames 60");
		Assert.True(Game.find("fire").activeSelf);
		Assert.Equal(LocScr.getText(29), text("text5"));
		// The advance to 16 is checked through the stored pref, not roomScr.progress.
		Assert.Equal(16, Game.pref("progress"));
		Game.run("frames 110");
		Assert.Equal(LocScr.getText(30), text("text5"));
	}

	[Fact]
	public void leavingTheGameShowsTheHouse()
	{
		Game.start(1, "progress=16");
		// After focus 0, a single frame is enough for the house to show and for the stage to move
		// from 16 to 17.
		Game.run("frames 2", "focus 0", "frames 1");
		Assert.True(Game.find("home").activeSelf);
		Assert.Equal(LocScr.getText(31), text("text5"));
		Assert.Equal(17, roomScr.progress);
	}

	[Fact]
	public void fireDraggedOntoDetectorStartsRain()
	{
		Game.start(1, "progress=17");
		Game.run("frames 3");
		// The fire sound's volume falls linearly with the hero's distance to the fire and reaches
		// 0 at 4 units: at distance 1 it is 1 - 1/4 = 0.75. It is compared to 2 decimals.
		Assert.Equal(1 - MyConst.dist(pos("Player"), pos("fire")) / 4, Game.get<AudioSource>("sFire").volume, 2);
		// Pressing the fire shows fire1; the move to (63, 25.5) drops it on the detector, which
		// starts rain, hides fire, stores fire=1 and shows tree1.
		Game.run("down @fire", "frames 1");
		Assert.True(Game.find("fire1").activeSelf);
		Game.run("move 63 25.5", "frames 1");
		Assert.True(Game.find("rain").activeSelf);
		Assert.False(Game.find("fire").activeSelf);
		Assert.Equal(1, Game.pref("fire"));
		Assert.True(Game.find("tree1").activeSelf);
	}

	/// <summary>
	/// Drags the sun from x 67 at y 24.5 through the midpoint to 67 + dx: swipe(10) passes 72 at
	/// the end, swipe(-10) 62. The tests use a positive swipe to bring night and a negative one to
	/// go back.
	/// </summary>
	static void swipe(float dx) => Game.run("down @sun", $"move {67 + dx / 2} 24.5", $"move {67 + dx} 24.5", "up");

	[Fact]
	public void sunTurnsDaysAndGrowsTree()
	{
		Game.start(1, "progress=17 fire=1");
		Game.run("frames 2");
		// The hero stands by the tree before the swipe; once tree2 grows, it is expected to be
		// lifted to about y 22.
		put("Player", 59.5f, 20.4f);
		Game.run("frames 5");
		swipe(10);
		Game.run("frames 30");
		Assert.True(Game.get<SpriteRenderer>("sunset").color.a > 0.5f);
		Game.run("frames 55");
		Assert.True(Game.find("tree2").activeSelf);
		Assert.Equal(22, pos("Player").y, 1);
		// By the time tree2 is shown, the sunset overlay has faded fully back to alpha 0.
		Assert.Equal(0, Game.get<SpriteRenderer>("sunset").color.a);
		swipe(-10);
		Game.run("frames 85");
		Assert.True(Game.find("tree1").activeSelf);
	}

	[Fact]
	public void houseEntersByDayOrNightWithKey()
	{
		Game.start(1, "progress=17");
		Game.run("frames 2");
		put("Player", 66, 19.4f);
		// Without a key, the doit press leaves the stage at 17 and only plays room5.
		Game.run("frames 3", "down @doit", "up");
		Assert.Equal(17, roomScr.progress);
		Assert.True(Game.get<AudioSource>("room5").isPlaying);
		// getKey is called on the hero directly, so no key has to be walked to.
		PlayerScr.instance.getKey();
		Game.run("down @doit", "up");
		Assert.Equal(18, roomScr.progress);
		// Entering puts the hero at (-2.5, -2.1) and the camera at the origin with z -10; leave
		// returns the hero outside at (61.3, 19).
		Assert.Equal(new Vector3(-2.5f, -2.1f, 0), pos("Player"));
		Assert.Equal(new Vector3(0, 0, -10), pos("Main Camera"));
		Game.run("down @leave", "up");
		Assert.Equal(new Vector3(61.3f, 19, 0), pos("Player"));
		put("Player", 66, 19.4f);
		Game.run("frames 3");
		swipe(10);
		// After the night swipe, entering again advances to 19 and shows vNight without a second
		// getKey call.
		Game.run("frames 30", "down @doit", "up");
		Assert.Equal(19, roomScr.progress);
		Assert.True(Game.find("vNight").activeSelf);
		Game.run("down @leave", "up");
		Assert.Equal(-2.5f, pos("Player").x, 1);
		// Leaving at night keeps the hero inside (x stays -2.5) and plays sCls instead.
		Assert.True(Game.get<AudioSource>("sCls").isPlaying);
	}

	[Fact]
	public void yearSetBackBringsTheGirl()
	{
		// The stored year is compared with the current one: an equal year keeps stage 19 and
		// writes "RIP" and the year on the tomb, while now + 1 advances to 20, shows the girl and
		// both change and restart buttons.
		int now = DateTime.Now.Year;
		Game.start(1, "progress=19 year=" + now);
		Game.run("frames 2", "focus 1");
		Assert.Equal("RIP " + now, text("tomb"));
		Assert.Equal(19, roomScr.progress);
		Game.start(1, "progress=19 year=" + (now + 1));
		Game.run("frames 2");
		Assert.Equal(20, roomScr.progress);
		Assert.True(Game.find("Girl").activeSelf);
		Assert.True(Game.find("b_change").activeSelf && Game.find("b_restart").activeSelf);
	}

	[Fact]
	public void twoHeroesWalkThroughTheRooms()
	{
		Game.start(1, "progress=20");
		// clkChange hands control to the girl, so walking right moves her past x 4.5 while the
		// hero stays at -2.5.
		Game.run("frames 2", "click RoomUI clkChange", "click b_right clkRight", "frames 10", "click b_right clkStop");
		Assert.True(pos("Girl").x > 4.5f);
		Assert.Equal(-2.5f, pos("Player").x, 1);
		// Putting both heroes together at x 17 and 18 advances the stage to 21.
		put("Player", 17, -2.1f);
		put("Girl", 18, -2.1f);
		Game.run("frames 2");
		Assert.Equal(21, roomScr.progress);
		// With only the hero at (23, -6), the stage stays at 21 and text2H shows entry 37; it
		// reaches 22 only once the girl arrives too.
		put("Player", 23, -6);
		Game.run("frames 2");
		Assert.Equal(LocScr.getText(37), text("text2H"));
		put("Girl", 24, -6);
		Game.run("frames 2");
		Assert.Equal(22, roomScr.progress);
		// Sixty frames after stage 22 the camera sits at (51.5, 0) and the hero has been moved to
		// x 48.
		Game.run("frames 60");
		Assert.Equal(new Vector3(51.5f, 0, -10), pos("Main Camera"));
		Assert.Equal(48, pos("Player").x, 1);
		put("Player", 60, 0);
		put("Girl", 60.5f, 0);
		// Both heroes at x 60 for 80 frames give stage 23, the camera at x 70, the girl at 63 and
		// blackUI hidden.
		Game.run("frames 80");
		Assert.Equal(23, roomScr.progress);
		Assert.Equal(new Vector3(70, 0, -10), pos("Main Camera"));
		Assert.Equal(63, pos("Girl").x, 1);
		Assert.False(Game.find("blackUI").activeSelf);
	}

	[Fact]
	public void girlSharesKeysHutAndHoldDoors()
	{
		Game.start(1, "progress=23");
		Game.run("frames 2", "click b_right clkRight", "frames 60", "click b_right clkStop");
		Assert.Equal(1, MyConst.isKeyOn23);
		// clkShare is clicked on _Scriptor in scene 0, then scene 1 is reloaded, after which
		// girlKey is shown and the girl's walk disables door23's collider.
		Game.run("scene 0", "click _Scriptor clkShare", "scene 1", "frames 2");
		Assert.True(Game.find("girlKey").activeSelf);
		Game.run("click RoomUI clkChange", "click b_right clkRight", "frames 160");
		Assert.False(Game.get<BoxCollider2D>("door23").enabled);
		// A fresh start at 25 checks the hut: with the girl at (121.8, -8.5) walking right, the
		// hut becomes enabled and her x speed is 4.
		Game.start(1, "progress=25");
		Game.run("frames 2");
		put("Girl", 121.8f, -8.5f);
		Game.run("frames 5", "click b_right clkRight", "frames 5");
		Assert.True(Game.get<hutScr>("hut").isEnable);
		Assert.Equal(4, Game.get<Rigidbody2D>("Girl").velocity.x, 1);
		Game.start(1, "progress=22");
		// At stage 22, holding holdButton raises door22 to 4.5; releasing it with the hero at x 57
		// still leaves the door above 1.3 after 60 frames.
		Game.run("frames 2", "down @holdButton", "frames 30");
		Assert.Equal(4.5f, pos("door22").y, 1);
		put("Player", 57, 0);
		Game.run("up", "frames 60");
		Assert.True(pos("door22").y > 1.3f);
	}

	[Fact]
	public void lastRoomWalkedLeftToTheStart()
	{
		Game.start(1, "progress=27");
		Game.run("frames 2");
		// Placing the hero at (71, -1.8) advances 27 to 28 and shows all three direction buttons.
		put("Player", 71, -1.8f);
		Game.run("frames 2");
		Assert.Equal(28, roomScr.progress);
		Assert.True(Game.find("b_left").activeSelf && Game.find("b_right").activeSelf && Game.find("b_up").activeSelf);
		// A drag from (64, -1) to (66, 0) makes three objects named platform28, and all of them
		// are gone 360 frames later.
		Game.run("down 64 -1", "frames 20", "move 66 0", "frames 20", "up");
		Assert.Equal(3, Engine.objects.FindAll(o => o.name == "platform28").Count);
		Game.run("frames 360");
		Assert.Empty(Engine.objects.FindAll(o => o.name == "platform28"));
		put("Player", 55, 1.7f);
		// tilt 1 0 sets gameSide to 2, and tilt -1 0 returns it to 1 within 60 frames.
		Game.run("frames 2", "tilt 1 0", "frames 2");
		Assert.Equal(2, PlayerScr.instance.gameSide);
		Game.run("tilt -1 0", "frames 60");
		Assert.Equal(1, PlayerScr.instance.gameSide);
		// Walking left for 120 frames reaches stage 30, resets gameSide to 0 and leaves the hero's
		// constant force at zero.
		Game.run("click b_left clkLeft", "frames 120", "click b_left clkStop");
		Assert.Equal(30, roomScr.progress);
		Assert.Equal(0, PlayerScr.instance.gameSide);
		Assert.Equal(Vector2.zero, PlayerScr.instance.cf.force);
		Game.run("tilt 0 0", "frames 220");
		Assert.False(Game.find("platform30").activeSelf);
		put("Player", 12, -1.8f);
		// Clicking left then right and walking reaches 32; from there the direction clicks hide
		// all three buttons and the hero's gravity scale is 0.
		Game.run("frames 2", "click b_left clkLeft", "click b_right clkRight", "frames 50", "click b_right clkStop");
		Assert.Equal(32, roomScr.progress);
		Game.run("click b_left clkLeft", "click b_right clkRight", "click b_up clkUp");
		Assert.False(on("b_left") || on("b_right") || on("b_up"));
		Assert.Equal(0, Game.get<Rigidbody2D>("Player").gravityScale);
		Game.run("frames 1");
		Assert.Equal(LocScr.getText(51), text("lastText"));
		// Tilting left for 250 frames reaches 35 with the hero at the origin; 150 frames later
		// progress wraps to 0 and the year pref is set to 0.
		Game.run("tilt -1 0", "frames 250");
		Assert.Equal(35, roomScr.progress);
		Assert.Equal(Vector3.zero, pos("Player"));
		Game.run("frames 150");
		Assert.Equal(0, roomScr.progress);
		Assert.Equal(0, Game.pref("year"));
	}

	static void press(string keys)
	{
		// Clicks one button per letter, in order: 'L' left, 'R' right, any other character up.
		// clkStop follows the whole sequence.
		foreach (char c in keys) Game.run(c == 'L' ? "click b_left clkLeft" : c == 'R' ? "click b_right clkRight" : "click b_up clkUp");
		Game.run("click b_up clkStop");
	}

	[Fact]
	public void pitEndingLoadsTheEnd()
	{
		Game.start(1, "progress=27");
		// Walking left from 27 reaches 28 with the girl hidden and the camera at (64, 0).
		Game.run("frames 2", "click b_left clkLeft", "frames 120", "click b_left clkStop");
		Assert.Equal(28, roomScr.progress);
		Assert.False(on("Girl"));
		Assert.Equal(new Vector3(64, 0, -10), pos("Main Camera"));
		// After LLRRUU, 300 frames of walking right show b_change, stop the music and bring the
		// girl to x 85.
		press("LLRRUU");
		Game.run("click b_right clkRight", "frames 300", "click b_right clkStop");
		Assert.True(Game.find("b_change").activeSelf);
		Assert.False(Game.get<AudioSource>("music").isPlaying);
		Assert.Equal(85, pos("Girl").x, 1);
		Game.run("click b_help clkHelp");
		Assert.Equal(LocScr.getHelpRoom(36), Game.get<UnityEngine.UI.Text>("helpText").text);
		// LRLRUU moves lastestDoor to y -11; LLRRUU afterwards puts it at -7.
		press("LRLRUU");
		Game.run("frames 60");
		Assert.Equal(-11, pos("lastestDoor").y, 1);
		press("LLRRUU");
		Game.run("frames 60");
		Assert.Equal(-7, pos("lastestDoor").y, 1);
		// Scene 2 has not loaded after 100 frames but has after 50 more, so the load falls between
		// the two checks.
		Game.run("click b_change clkChange", "click b_right clkRight", "frames 100");
		Assert.DoesNotContain("scene 2 loaded", Game.printed);
		Game.run("frames 50");
		Assert.Contains("scene 2 loaded", Game.printed);
	}

	[Fact]
	public void stoneFallsPastTheGirl()
	{
		Game.start(1, "progress=28");
		Game.run("frames 2", "click b_right clkRight", "frames 200", "click b_restart clkRestart", "frames 2");
		// Pressing up 112 frames into the walk shows fright with entry 88 and sets the girl's
		// gravity to 0; 150 frames later fright is hidden and gravity is back to 1.
		Game.run("click b_right clkRight", "frames 112", "click b_up clkUp", "frames 80");
		Assert.True(Game.find("fright").activeSelf);
		Assert.Equal(LocScr.getText(88), text("fright"));
		Assert.Equal(0, Game.get<Rigidbody2D>("Girl").gravityScale);
		Game.run("frames 150");
		Assert.False(Game.find("fright").activeSelf);
		Assert.Equal(1, Game.get<Rigidbody2D>("Girl").gravityScale);
	}

	[Fact]
	public void smallHelpers()
	{
		Game.start(1, "progress=24");
		Game.run("frames 2");
		// word1 is placed at LocScr.v1 with entry 40 and the room's text color.
		Assert.Equal(LocScr.v1, pos("word1"));
		Assert.Equal(LocScr.getText(40), text("word1"));
		Assert.Equal(roomScr.instance.myTextColor, Game.get<TextMesh>("word1").color);
		put("Player", 93, 3.6f);
		// With the hero standing at (93, 3.6), dragging word1 up to y 6 parents the hero to word1
		// and carries it above 4.5.
		Game.run("frames 2", "down @word1", "move 93 6", "frames 20", "up");
		Assert.Equal("word1", PlayerScr.instance.tr.parent.name);
		Assert.True(pos("Player").y > 4.5f);
		Game.start(1, "progress=25");
		// At stage 25, tilt 0 1 brings lift5 to y -7 within 20 frames.
		Game.run("tilt 0 1", "frames 20");
		Assert.Equal(-7, pos("lift5").y, 1);
		Game.start(1, "progress=21");
		Game.run("frames 2");
		// At stage 21, a hero placed at x -11 ends at about -9, and girlMark sits 1.2 above the
		// girl.
		put("Player", -11, -1);
		Game.run("frames 2");
		Assert.Equal(-9, pos("Player").x, 0);
		Assert.Equal(new Vector3(0, 1.2f, 0) + pos("Girl"), pos("girlMark"));
		Game.start(1, "progress=5");
		Game.run("frames 2");
		// At stage 5, the hero at (10, -3.5) turns laterText's renderer off.
		put("Player", 10, -3.5f);
		Game.run("frames 2");
		Assert.False(Game.get<MeshRenderer>("laterText").enabled);
	}
}
