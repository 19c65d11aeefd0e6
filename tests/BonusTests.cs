// Issue 4, jobs 4 to 8: the bonus world, scene 13.
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// Each test boots through scene 0 with Game.start(13) and drives the scene with command strings.
/// Game.start resets the engine and the statics it names, so one test's state does not carry into
/// the next.
/// </summary>
public class BonusTests
{

	[Fact]
	public void screens()
	{
		Game.start(13);
		// The camera's x is checked at 14, 28 and 42 here, and at 84 in theEnd, so it moves in
		// steps of 14 as the player goes right.
		Game.run("frames 1", "click _Scriptor dRight", "frames 170");
		Assert.Equal(14, Camera.main.transform.position.x);
		Assert.True(on("text0") && on("taskalka"));
		Assert.Equal(LocScr.getText(86), Game.get<TextMesh>("text0").text);
		Game.run("down @taskalka", "move 19.5 2.5", "frames 60", "up");
		Assert.False(on("taskalka"));
		Assert.Equal(LocScr.getText(87), Game.get<TextMesh>("text1").text);
		Assert.Equal(1, Game.get<Rigidbody2D>("Player").gravityScale);
		Game.run("frames 40", "click _Scriptor uRight");
		Assert.Equal(28, Camera.main.transform.position.x);
		Game.run("click Player SetX 27", "frames 60");
		Assert.Equal(22, pos("Player").x);
		Game.run("click Player SetX 35.3", "frames 2");
		Assert.Equal(42, Camera.main.transform.position.x);
		// Once the player is past x 35.3, the rain sound plays and the music is stopped.
		Assert.True(Game.get<AudioSource>("rain").isPlaying);
		Assert.False(Game.get<AudioSource>("music").isPlaying);
	}

	[Fact]
	public void theEnd()
	{
		Game.start(13);
		// The player is set at 77.5 and then at 87.5, two frames apart, and the camera settles at
		// 84 on the last screen.
		Game.run("frames 1", "click Player SetX 77.5", "frames 2", "click Player SetX 87.5", "frames 80");
		Assert.Equal(84, Camera.main.transform.position.x);
		Assert.False(on("bRight"));
		Assert.True(Game.get<SpriteRenderer>("endFigure").flipX);
		Game.run("frames 100");
		Assert.True(on("endText") && !on("endFigure"));
		Game.run("frames 300");
		Assert.True(Camera.main.transform.position.x > 84.5f);
		Assert.Equal(1, Game.get<SpriteRenderer>("blackOver").color.a);
		Assert.True(on("fin"));
		// Printed output is split at the first "scene 13 loaded", so the boot's own "scene 0
		// loaded" before it doesn't count, and only a load after the tap passes.
		Game.run("down 0 0", "up");
		Assert.Contains("scene 0 loaded", Game.printed.Split("scene 13 loaded")[1]);
		Game.start(13);
		// Escape in scene 13 also leads back to scene 0.
		Game.run("frames 1", "key Escape");
		Assert.Contains("scene 0 loaded", Game.printed.Split("scene 13 loaded")[1]);
	}

	[Fact]
	public void fog()
	{
		Game.start(13);
		Game.run("frames 1", "move 0 0", "move 2 1");
		// Moving the pointer from (0, 0) to (2, 1) must leave exactly 110 fog tiles active.
		Assert.Equal(110, Engine.objects.Count(o => o.name == "fogTile" && o.activeInHierarchy));
	}

}
