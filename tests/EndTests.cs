// Scenes 2 (the story's end) and 12 (the closing text).
using UnityEngine;
using Xunit;

public class EndTests
{
	[Fact]
	public void heroesWalkAndHeFadesIn()
	{
		Game.start(2);
		Game.run("frames 100");
		Assert.Equal(1, Game.pref("story"));
		float x = Game.find("girl").transform.position.x;
		// The alpha of "he" follows the girl's x. It is 1 at x 20 and loses 1/22 per unit further
		// left, so x 9 gives 1 - 11/22 = 0.5. It is compared to 3 places.
		Assert.Equal(1 - (20 - x) / 22, Game.get<SpriteRenderer>("he").color.a, 3);
		Game.run("frames 100");
		// After 200 frames the boy stands still. Ten frames later both are walking at 3.4, with
		// the girl past x 10.
		Assert.Equal(0, Game.get<Rigidbody2D>("boy").velocity.x);
		Game.run("frames 10");
		Assert.True(Game.find("girl").transform.position.x > 10);
		Assert.Equal(3.4f, Game.get<Rigidbody2D>("boy").velocity.x);
		Assert.Equal(3.4f, Game.get<Rigidbody2D>("girl").velocity.x);

		Game.start(2);
		// A press on the boy five frames in leaves his speed at 3.4.
		Game.run("frames 5", "down @boy", "up");
		Assert.Equal(3.4f, Game.get<Rigidbody2D>("boy").velocity.x);
	}

	[Fact]
	public void endButtons()
	{
		Game.start(2);
		Game.run("frames 1", "click _Scriptor clickRate", "click _Scriptor clickEnd");
		// clickRate prints an opened URL, and clickEnd sets loadedLevel back to 0.
		Assert.Contains("open URL", Game.printed);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void closingText()
	{
		Game.start(12);
		TextMesh text = Game.get<TextMesh>("text");
		Game.run("frames 150");
		Assert.Equal(LocScr.getText(80), text.text);
		Game.run("frames 200");
		Assert.Equal(LocScr.getText(81), text.text);
		Game.run("frames 200");
		Assert.Equal(LocScr.getText(82), text.text);
		Game.run("frames 200");
		Assert.Equal(" ", text.text);
		Game.run("click _Scriptor clickRate", "click _Scriptor clickEnd");
		Assert.Contains("open URL", Game.printed);
		Assert.Equal(0, Application.loadedLevel);
	}
}
