// Issue 7: the levels, scenes 3 to 11.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class LevelTests
{
	/// <summary>
	/// Split gives one more piece than there are matches, so a line printed twice splits into 3
	/// pieces and counts 2.
	/// </summary>
	static int count(string s) => Game.printed.Split(s).Length - 1;

	[Fact]
	public void playALevel()
	{
		Game.start(3);
		Rigidbody2D rb = Game.get<Rigidbody2D>("Player");
		// Holding right for 50 frames must carry the player past x -3. uRight lets go before the
		// jump.
		Game.run("frames 1", "click _Scriptor dRight", "frames 50");
		Assert.True(pos("Player").x > -3);
		Game.run("click _Scriptor uRight", "click _Scriptor dUp", "frames 10");
		Assert.True(pos("Player").y > -1);
		// A second dUp while in the air must leave the upward speed under 7.
		Game.run("click _Scriptor dUp");
		Assert.True(rb.velocity.y < 7);
		Game.run("frames 60", "click _Scriptor dLeft", "frames 1");
		// Pressing left gives a speed of exactly -4 on the next frame.
		Assert.Equal(-4, rb.velocity.x);
		Game.run("click _Scriptor dRight", "frames 160");
		// Reaching the girl fades her out fully, saves level 2 and brings levelEndBg past half
		// alpha.
		Assert.Equal(0, Game.get<SpriteRenderer>("Girl").color.a);
		Assert.Equal(2, Game.pref("level"));
		Assert.True(Game.get<SpriteRenderer>("levelEndBg").color.a > 0.5f);
		Game.run("frames 40", "key Escape");
		// Escape on the end screen: "scene 0 loaded" must come directly after "scene 4 loaded".
		Assert.Contains("scene 4 loaded\nscene 0 loaded", Game.printed);
		// With level=5 already saved, finishing the first level leaves the saved level at 5.
		Game.start(3, "level=5");
		Game.run("frames 1", "click _Scriptor dRight", "frames 300");
		Assert.Equal(5, Game.pref("level"));
	}

	[Fact]
	public void pauseAndRestart()
	{
		Game.start(3);
		// Fourteen frames after pause, time is stopped and the levelPause panel sits at y 820.
		Game.run("frames 1", "click _Scriptor clkPause", "frames 14");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(820, pos("levelPause").y, 1);
		// Resuming restores time and hides the panel within 15 frames. Resuming only 3 frames into
		// the pause must end the same way.
		Game.run("click levelPause resumeGame", "frames 15");
		Assert.Equal(1, Time.timeScale);
		Assert.False(on("levelPause"));
		Game.run("click _Scriptor clkPause", "frames 3", "click levelPause resumeGame", "frames 20");
		Assert.True(!on("levelPause") && Time.timeScale == 1);
		Game.run("click _Scriptor clkRestart");
		// Restart prints "scene 3 loaded" a second time, the first coming from Game.start.
		Assert.Equal(2, count("scene 3 loaded"));
		// clkMenu on the pause panel loads scene 0, counted twice with the boot.
		Game.run("frames 1", "click _Scriptor clkPause", "click levelPause clkMenu");
		Assert.Equal(2, count("scene 0 loaded"));
	}

	[Fact]
	public void hints()
	{
		Game.start(0);
		Game.run("frames 1", "scene 3", "frames 1", "click _Scriptor clkHelp");
		Assert.True(on("askWindow"));
		// The question window stops time, and clkAskNo closes it and restores time.
		Assert.Equal(0, Time.timeScale);
		Game.run("click _Scriptor clkAskNo");
		Assert.False(on("askWindow"));
		Assert.Equal(1, Time.timeScale);
		// Saying yes shows hint 41, offers the skip button and saves hint as 1.
		Game.run("click _Scriptor clkHelp", "click _Scriptor clkAskYes");
		Assert.Equal(LocScr.getHelpRoom(41), Game.get<Text>("helpText").text);
		Assert.True(on("b_skip"));
		Assert.Equal(1, Game.pref("hint"));
		Game.run("click _Scriptor clkHelpOk", "click _Scriptor clkHelp");
		// Asking again opens the hint window, and by now a rewarded video ad has been printed
		// twice in a row.
		Assert.True(on("helpWindow"));
		Assert.Contains("ad shown: rewardedVideo\nad shown: rewardedVideo", Game.printed);
		// Skipping saves level 2 and loads scene 4.
		Game.run("click _Scriptor clkHelpSkip");
		Assert.Equal(2, Game.pref("level"));
		Assert.Contains("scene 4 loaded", Game.printed);

		// With noads and level 5 saved, scene 5 shows hint 43 with no question and no ad, and
		// skipping leaves level at 5.
		Game.start(5, "noads=1 level=5");
		Game.run("frames 1", "click _Scriptor clkHelp");
		Assert.False(on("askWindow"));
		Assert.Equal(LocScr.getHelpRoom(43), Game.get<Text>("helpText").text);
		Assert.DoesNotContain("ad shown", Game.printed);
		Game.run("click _Scriptor clkHelpSkip");
		Assert.Equal(5, Game.pref("level"));
	}

	[Fact]
	public void adBetweenLevels()
	{
		Game.start(0);
		// Passing scene 9 prints a video ad right before scene 10 loads. With noads=1, scene 10
		// loads with no ad.
		Game.run("frames 1", "scene 9", "frames 1", "click _Scriptor pass", "frames 70");
		Assert.Contains("ad shown: video\nscene 10 loaded", Game.printed);
		Game.start(9, "noads=1");
		Game.run("frames 1", "click _Scriptor pass", "frames 70");
		Assert.Contains("scene 10 loaded", Game.printed);
		Assert.DoesNotContain("ad shown", Game.printed);
	}

	[Fact]
	public void spikesPutTheBoyBack()
	{
		Game.start(4);
		// After 60 frames going right the player is past x -2, and six frames later he is back
		// left of x -5.
		Game.run("frames 1", "click _Scriptor dRight", "frames 60");
		Assert.True(pos("Player").x > -2);
		Game.run("frames 6");
		Assert.True(pos("Player").x < -5);
	}

	[Fact]
	public void level4()
	{
		Game.start(6);
		Game.run("frames 1", "down @Q", "up");
		Assert.False(on("bridge"));
		Game.run("down @I", "up");
		Assert.True(on("bridge"));
		Game.run("down @bNext", "up");
		Assert.False(on("page1"));
		Assert.True(on("page2"));
		Game.run("down @bBack", "move 0 0", "up");
		Assert.True(on("page2"));
		Game.run("down @bBack", "up");
		Assert.True(on("page1"));
	}

	[Fact]
	public void level5Flowers()
	{
		Game.start(7, "story=1 level=5");
		// The level is left with Escape, with a press on the menu flower, and opened again from
		// the level list. After two of the three level flowers the girl is still hidden.
		Game.run("frames 1", "key Escape", "frames 1", "down @flower", "up", "click _Scriptor clkLevels", "click level5 clkLevel", "frames 1", "down @flower1", "up", "down @flower2", "up", "frames 1");
		Assert.False(on("Girl"));
		Game.run("down @flower3", "up", "frames 1");
		Assert.True(MyConst.flag5_1 && MyConst.flag5_2 && MyConst.flag5_3);
		Assert.False(on("flower3"));
		Assert.True(on("Girl"));
		// Restart keeps the girl shown and the picked flowers gone.
		Game.run("click _Scriptor clkRestart", "frames 1");
		Assert.True(on("Girl"));
		Assert.False(on("flower1"));
		Game.run("click _Scriptor dRight", "frames 250");
		// Finishing the level loads scene 8 and clears all four flower flags.
		Assert.Contains("scene 8 loaded", Game.printed);
		Assert.False(MyConst.flag5_1 || MyConst.flag5_2 || MyConst.flag5_3 || MyConst.flag5_4);
	}

	[Fact]
	public void level6UprightPhone()
	{
		Game.start(8);
		// Input.acceleration keeps its upright default here, and after a jump the player ends at y
		// -1.8.
		Game.run("frames 1", "click _Scriptor dUp", "frames 100");
		Assert.Equal(-1.8f, pos("Player").y, 2);
	}

	[Fact]
	public void level6Tilt()
	{
		Game.start(8);
		// A tilt of (0, 1) turns gravity to about +9 within one frame. Leaving for scene 9 brings
		// it back to -9.81.
		Game.run("frames 1", "tilt 0 1", "frames 1");
		Assert.Equal(9, Physics2D.gravity.y, 3);
		Game.run("click _Scriptor dRight", "frames 300");
		Assert.Contains("scene 9 loaded", Game.printed);
		Assert.Equal(-9.81f, Physics2D.gravity.y, 3);
	}

	[Fact]
	public void level7Figures()
	{
		Game.start(9);
		// A figure dragged to (3.3, -1) and held 40 frames is still within 0.45 of that point 20
		// frames after release.
		Game.run("frames 1", "down @figure", "move 3.3 -1", "frames 40", "up", "frames 20");
		Assert.True(MyConst.dist(pos("figure"), new Vector3(3.3f, -1, 0)) < 0.45f);
		// A run and two jumps then finish the level, saving level 8.
		Game.run("click _Scriptor dRight", "frames 120", "click _Scriptor dUp", "frames 80", "click _Scriptor dUp", "frames 100");
		Assert.Equal(8, Game.pref("level"));
	}

	[Fact]
	public void level8GoBack()
	{
		Game.start(10);
		// Going right, the player is held between x -5 and -3. The level ends by going left, which
		// saves level 9.
		Game.run("frames 1", "click _Scriptor dRight", "frames 150");
		Assert.InRange(pos("Player").x, -5, -3);
		Game.run("click _Scriptor dLeft", "frames 150");
		Assert.Equal(9, Game.pref("level"));
	}

	[Fact]
	public void level9LightAndGirl()
	{
		Game.start(11);
		Game.run("frames 1", "click _Scriptor clkPause");
		Assert.True(on("levelPause"));
		// Pause opens at once and is resumed as in pauseAndRestart. Twenty frames going right then
		// bring the player to about x 3.
		Game.run("frames 14", "click levelPause resumeGame", "frames 15", "click _Scriptor dRight", "frames 20");
		Assert.Equal(3, pos("Player").x, 1);
		// clkLight hides black, shows light, sends the girl past x 7 and sets the script's flag.
		Game.run("click _Scriptor clkLight", "frames 60");
		Assert.False(on("black"));
		Assert.True(on("light"));
		Assert.True(pos("Girl").x > 7);
		Assert.True(Game.get<lastLevelScr>("_Scriptor").flag);
		// The girl has faded out 210 frames later. Post is hidden 70 frames after that and shown
		// again 250 frames later.
		Game.run("frames 210");
		Assert.Equal(0, Game.get<SpriteRenderer>("Girl").color.a);
		Game.run("frames 70");
		Assert.False(on("post"));
		Game.run("frames 250");
		Assert.True(on("post"));
		// restart loads scene 11 a second time.
		Game.run("click _Scriptor restart");
		Assert.Equal(2, count("scene 11 loaded"));
	}

	[Fact]
	public void level9Ending()
	{
		Game.start(11);
		Game.run("frames 1", "click _Scriptor clkLight", "click _Scriptor dRight", "frames 80", "click _Scriptor clkPause");
		Assert.False(on("levelPause"));
		Assert.False(on("pauseB"));
		Assert.Equal(LocScr.getText(79), Game.get<TextMesh>("endText").text);
		Game.run("frames 90");
		Assert.Contains("scene 12 loaded", Game.printed);
	}

	[Fact]
	public void level9BagDoorTile()
	{
		Game.start(11);
		// Before the light, the bag dropped at (-6.5, 3) goes back to x 6.5.
		Game.run("frames 1", "down @bag", "move -6.5 3", "up");
		Assert.Equal(6.5f, pos("bag").x);
		// After the light, the same drop held for a frame removes bagGlitch, and within 250 frames
		// the mus component is enabled.
		Game.run("click _Scriptor clkLight", "down @bag", "move -6.5 3", "frames 1", "up", "frames 250");
		Assert.False(on("bagGlitch"));
		Assert.True(Game.get<someStuffmove>("mus").enabled);
		// While the bag is held, wagon1 keeps its height, and it moves again on the first frame
		// after release.
		Game.run("down @bag");
		float y = pos("wagon1").y;
		Game.run("frames 5");
		Assert.Equal(y, pos("wagon1").y);
		Game.run("up", "frames 1");
		Assert.NotEqual(y, pos("wagon1").y);
		Game.run("down @doit", "up");
		Assert.True(on("doitShow"));
		// At x -5.2, w1 shows and w2 doesn't. At -7 the door button shows, and goend opens the
		// door, hides bLeft, blocks the player and sets the girl's gravity to 0.
		Game.run("click Player SetX -5.2", "frames 2");
		Assert.True(on("w1") && !on("w2"));
		Game.run("click Player SetX -7", "frames 2");
		Assert.True(on("bDoor"));
		Game.run("click door goend");
		Assert.True(on("doorOpen") && !on("bLeft"));
		Assert.True(Game.get<lvlPlayerScr>("Player").isBlock);
		Assert.Equal(0, Game.get<Rigidbody2D>("Girl").gravityScale);
	}
}
