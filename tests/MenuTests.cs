// Scene 0, the menu: one test a job.
using System.Linq;
using CompleteProject;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using static Game;

public class MenuTests
{
	/// <summary>
	/// This switches LocScr's language to read text 99 in it, and leaves that language set.
	/// </summary>
	static string title(int lang) { LocScr.setLaguage(lang); return LocScr.getText(99); }
	/// <summary>
	/// Unlike Game.on, this checks activeSelf, so a panel counts as on even when a parent of it is
	/// off.
	/// </summary>
	static bool on(string name) => Game.find(name).activeSelf;
	static string text(string name) => Game.get<Text>(name).text;
	/// <summary>
	/// The tests read a button's state from its sprite's name, such as On, Off, rus or eng.
	/// </summary>
	static string sprite(string name) => Game.get<Image>(name).sprite.name;

	[Fact]
	public void boot()
	{
		// The title follows LANG when no lang is saved: ru gives language 1 and en gives 0. A
		// saved lang wins over LANG either way.
		Game.start(0, "", "ru_RU.UTF-8");
		Assert.Equal(title(1), text("title"));
		Assert.True(playing("mmusic"));
		Game.start(0);
		Assert.Equal(title(0), text("title"));
		Game.start(0, "lang=0", "ru_RU.UTF-8");
		Assert.Equal(title(0), text("title"));
		// With sound=0 and music=0 saved, neither the menu music nor the click sound plays after
		// opening options, and both buttons show Off.
		Game.start(0, "lang=1 sound=0 music=0");
		Assert.Equal(title(1), text("title"));
		Game.run("frames 1", "click _Scriptor clkOptions");
		Assert.False(playing("mmusic") || playing("UIclick"));
		Assert.Equal("Off", sprite("sound"));
		Assert.Equal("Off", sprite("music"));
	}

	[Fact]
	public void panels()
	{
		// Each panel hides the menu. Options also hides boy and girl, share shows bag, and Back
		// brings the menu, boy and girl back.
		Game.start(0);
		Game.run("click _Scriptor clkOptions");
		Assert.True(on("options") && !on("menu") && !on("boy") && !on("girl"));
		Game.run("click _Scriptor clkBack");
		Assert.True(on("menu") && on("boy") && on("girl") && !on("options"));
		Game.run("click _Scriptor clkShare");
		Assert.True(on("share") && on("bag") && !on("menu"));
		Game.run("click _Scriptor clkBack", "click _Scriptor clkMoney");
		Assert.True(on("donate") && !on("share") && !on("bag"));
		Game.run("click _Scriptor clkBack", "click _Scriptor clkLevels");
		// With no story saved, clkLevels shows dontAllow and keeps the menu instead of the level
		// list.
		Assert.True(on("dontAllow") && on("menu") && !on("levels") && !on("donate"));
	}

	[Fact]
	public void startStory()
	{
		Game.start(0);
		Game.run("frames 1", "click _Scriptor clkStart", "frames 10");
		// Start fades black in, to alpha 0.4 after 10 frames, and scene 1 is loaded only by frame
		// 30.
		Assert.Equal(0.4f, Game.get<Image>("black").color.a, 3);
		Assert.DoesNotContain("scene 1", Game.printed);
		Game.run("frames 20");
		Assert.Contains("scene 1 loaded", Game.printed);
	}

	[Fact]
	public void startLevels()
	{
		// Without story=1, dontAllow shows and scene 6 never loads. Level n opens scene n + 2, so
		// a saved level 4 means scene 6.
		Game.start(0, "level=4");
		Game.run("frames 1", "click _Scriptor clkStartLevels", "frames 30");
		Assert.True(on("dontAllow") && !on("black"));
		Assert.DoesNotContain("scene 6", Game.printed);
		// With the story done, the fade is white, at alpha between 0.3 and 0.5 after 10 frames,
		// and scene 6 loads by frame 30.
		Game.start(0, "story=1 level=4");
		Game.run("frames 1", "click _Scriptor clkStartLevels", "frames 10");
		Color c = Game.get<Image>("black").color;
		Assert.True(c.r == 1 && c.g == 1 && c.b == 1 && c.a > 0.3f && c.a < 0.5f);
		Game.run("frames 20");
		Assert.Contains("scene 6 loaded", Game.printed);
		// a level opened before the menu leads back to that level
		Game.start(0, "story=1 level=4");
		// "scene 5 loaded" must appear twice, once from the list and once from clkStartLevels,
		// instead of scene 6 for the saved level 4.
		Game.run("click _Scriptor clkLevels", "click level3 clkLevel", "frames 1", "key Escape", "frames 1", "click _Scriptor clkStartLevels", "frames 30");
		Assert.Equal(2, Game.printed.Split("scene 5 loaded").Length - 1);
	}

	[Fact]
	public void levelSelect()
	{
		Game.start(0, "story=1 level=3");
		Game.run("click _Scriptor clkLevels");
		Assert.True(on("levels") && !on("menu"));
		// With level=3 saved, level1 to level3 are interactable and level4 to level9 are not.
		for (int i = 1; i <= 9; i++) Assert.Equal(i <= 3, Game.get<Button>("level" + i).interactable);
		Transform pages = Game.find("pages").transform;
		// A 4-unit drag moves the pages one screen width, to x -1920. A 1-unit drag back leaves
		// them there, and a 4-unit one returns them to 0.
		Game.run("down 4 0", "move 0 0", "up", "frames 30");
		Assert.Equal(-1920, pages.localPosition.x);
		Game.run("down 0 0", "move 1 0", "up", "frames 30");
		Assert.Equal(-1920, pages.localPosition.x);
		Game.run("down 0 0", "move 4 0", "up", "frames 30");
		Assert.Equal(0, pages.localPosition.x);
		Game.run("click level2 clkLevel");
		Assert.Contains("scene 4 loaded", Game.printed);
	}

	[Fact]
	public void eraseProgress()
	{
		// A finished story shows bg2 instead of bg1.
		Game.start(0, "story=1 level=5 progress=20 fire=1 year=1 hint=2 lang=0");
		Assert.True(on("bg2") && !on("bg1"));
		// clkNoSure closes the question and keeps progress at 20. clkYesSure zeroes the five keys,
		// puts level back to 1 and leaves lang at 0.
		Game.run("click _Scriptor clkErase", "click _Scriptor clkNoSure");
		Assert.False(on("sure"));
		Assert.Equal(20, Game.pref("progress"));
		Game.run("click _Scriptor clkErase");
		Assert.True(on("sure"));
		Game.run("click _Scriptor clkYesSure");
		foreach (string k in new[] { "progress", "fire", "year", "story", "hint" }) Assert.Equal(0, Game.pref(k));
		Assert.Equal(1, Game.pref("level"));
		Assert.Equal(0, Game.pref("lang"));
		Assert.True(on("bg1") && !on("bg2") && !on("sure"));
	}

	[Fact]
	public void language()
	{
		Game.start(0);
		// clkLang turns lang from 0 to 1 and all three flag buttons to rus. After Back, the title
		// and the start sprite follow.
		Game.run("click _Scriptor clkOptions", "click _Scriptor clkLang");
		Assert.Equal(1, Game.pref("lang"));
		Assert.All(new[] { "lang1", "lang2", "lang3" }, b => Assert.Equal("rus", sprite(b)));
		Game.run("click _Scriptor clkBack", "frames 10");
		Assert.Equal(title(1), text("title"));
		Assert.Equal("start ru", sprite("startText"));
		// A second clkLang goes back to eng, and the donate panel then shows English text and the
		// price "2 $".
		Game.run("click _Scriptor clkLang", "click _Scriptor clkMoney");
		Assert.Equal(0, Game.pref("lang"));
		Assert.Equal("eng", sprite("lang1"));
		Assert.Equal("Restore", text("restore"));
		Assert.Equal("2 $", text("price"));
	}

	[Fact]
	public void soundAndMusic()
	{
		Game.start(0);
		// Each click toggles its pref between 1 and 0 and its sprite between On and Off. Music off
		// stops mmusic, and music on plays it again.
		Game.run("frames 1", "click _Scriptor clkOptions", "click sound click", "click music click");
		Assert.Equal(0, Game.pref("sound"));
		Assert.Equal(0, Game.pref("music"));
		Assert.Equal("Off", sprite("sound"));
		Assert.False(playing("mmusic"));
		Game.run("click sound click", "click music click");
		Assert.Equal(1, Game.pref("sound"));
		Assert.Equal(1, Game.pref("music"));
		Assert.Equal("On", sprite("music"));
		Assert.True(playing("mmusic"));
	}

	[Fact]
	public void rateAndShare()
	{
		Game.start(0);
		// Rate prints the store page it opens, and share leaves isKeyOn23 at 0.
		Game.run("click _Scriptor clkRate");
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=", Game.printed);
		Game.run("click _Scriptor clkShare");
		Assert.Equal(0, MyConst.isKeyOn23);
	}

	[Fact]
	public void removeAds()
	{
		Game.start(0);
		// Buying and restoring both print failures here. noAds stays false and no noads pref is
		// saved, -1 being the default pref reads.
		Game.run("click _Scriptor clkMoney", "frames 1", "click store BuyNonConsumable", "click store RestorePurchases");
		Assert.Contains("OnPurchaseFailed: FAIL. Product: 'no_ads'", Game.printed);
		Assert.Contains("RestorePurchases FAIL. Not supported on this platform", Game.printed);
		Assert.False(MyConst.noAds);
		Assert.Equal(-1, Game.pref("noads"));
		Purchaser store = Game.get<Purchaser>("store");
		// Only the product no_ads turns noAds on and saves noads as 1.
		store.ProcessPurchase(new PurchaseEventArgs(new Product("other")));
		Assert.False(MyConst.noAds);
		store.ProcessPurchase(new PurchaseEventArgs(new Product("no_ads")));
		Assert.True(MyConst.noAds);
		Assert.Equal(1, Game.pref("noads"));
	}

	[Fact]
	public void sadEnd()
	{
		Game.start(0);
		// Without noads, sadEnd shows a message starting "Sorry.", hidden again within 160 frames,
		// and scene 13 never opens.
		Game.run("frames 1", "click sadEnd click");
		Assert.True(on("mas"));
		Assert.StartsWith("Sorry.", text("mas"));
		Game.run("frames 160");
		Assert.False(on("mas"));
		Assert.DoesNotContain("scene 13", Game.printed);
		// With noads=1 the same click loads scene 13.
		Game.start(0, "noads=1");
		Game.run("click sadEnd click");
		Assert.Contains("scene 13 loaded", Game.printed);
	}

	[Fact]
	public void flower()
	{
		Game.start(0, "story=1 level=5");
		// The menu flower stays until level 5 has been opened. After that a press sets flag5_4 and
		// hides it, and it stays hidden when the menu loads again.
		Game.run("down @flower", "up");
		Assert.True(on("flower") && !MyConst.flag5_4);
		// Level 5 is opened from the list, then Escape and a tap return to the menu.
		Game.run("click _Scriptor clkLevels", "click level5 clkLevel", "frames 1", "key Escape", "frames 1", "down 0 0", "up");
		Assert.True(on("flower"));
		Game.run("down @flower", "up");
		Assert.True(MyConst.flag5_4);
		Assert.False(on("flower"));
		Game.run("scene 0", "frames 1");
		Assert.False(on("flower"));
	}

	[Fact]
	public void decorations()
	{
		Game.start(0);
		// Each decoration is checked as moved or changed after 50 frames: cloud, branch, start
		// sprite, light and at least one of beam1 to beam4.
		Game.run("frames 50");
		Assert.Equal(350, Game.find("cloud").transform.position.x, 3);
		Assert.NotEqual(7, Game.find("branch").transform.localRotation.eulerAngles.z, 1);
		Assert.Equal("start2", sprite("start"));
		Assert.NotEqual(37, Game.find("light").transform.localPosition.x);
		Assert.Contains(Enumerable.Range(1, 4), i => on("beam" + i));
	}

	[Fact]
	public void backKeyQuits()
	{
		Game.start(0);
		// Escape on the menu prints "quit" instead of loading a scene.
		Game.run("key Escape");
		Assert.Contains("quit", Game.printed);
	}
}
