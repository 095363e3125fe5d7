/*
 * Drives the main menu, the map picker, the shop, high scores, settings, credits and exit through
 * Player's text commands, checking what show prints and what lands in System.xml. Each test starts
 * Player on a new temporary folder from Dir, so the first frame writes a default save; Seeded
 * edits that save and starts again to give a test its coins, items or scores. Row, ShopRow and the
 * picker constants are screen points that click commands aim at. LevelTests reuses these helpers
 * through using static.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The main menu and the pager, driven through the player's commands.</summary>
public class MenuTests
{
	// Screen points of the menu rows (main and settings), the shop rows and the picker's buttons.
	public static readonly string[] Row = { "400 100", "400 153", "400 207", "400 260", "400 313", "400 367" };
	static readonly string[] ShopRow = { "400 93", "400 147", "400 200", "400 253", "400 307" };
	public const string PickerStart = "180 412", Speed = "180 337", PickerBack = "620 412";

	public static string Dir()
	{
		// A GUID makes each folder new, so no test starts on another's save.
		string dir = Path.Combine(Path.GetTempPath(), "menutests-" + Guid.NewGuid());
		Directory.CreateDirectory(dir);
		return dir;
	}

	public static string Run(params string[] commands)
	{
		string output = "";
		// Outputs are joined in command order, so a show at the end returns the screen after
		// everything before it.
		foreach (string c in commands) output += Player.Run(c);
		return output;
	}

	public static string Save(string dir)
	{
		// Throws when no save has been written yet, as in a fresh folder before any frame has run.
		return File.ReadAllText(Path.Combine(dir, "System.xml"));
	}

	/// <summary>Starts once to write the defaults, edits the save, and starts again on it.</summary>
	public static string Seeded(string level, params string[] replacements)
	{
		string dir = Dir();
		// The first run on an empty folder writes the default save that the edits work on.
		Player.Start(dir, "mainmenu");
		Run("frames 1");
		string save = Save(dir);
		// Replacements come in old and new pairs, and string.Replace changes every occurrence:
		// "<altin>0" to "<altin>1100" turns the default 0 coins into 1100; an odd count throws on
		// the missing partner, and an old text not found leaves the save as it was.
		for (int i = 0; i < replacements.Length; i += 2) save = save.Replace(replacements[i], replacements[i + 1]);
		File.WriteAllText(Path.Combine(dir, "System.xml"), save);
		// Starting again, on the level asked for, loads the edited save.
		Player.Start(dir, level);
		Run("frames 1");
		return dir;
	}

	[Fact]
	public void FirstStartSavesDefaultsAndLaterStartLoadsThem()
	{
		string dir = Dir();
		Player.Start(dir, "mainmenu");
		Run("frames 1");
		Assert.Contains("<altin>0</altin>", Save(dir));
		Assert.Contains("<dil>English</dil><ses>true</ses><kaliteDuzeyi>Orta</kaliteDuzeyi><yakinlikSeviyesi>Orta</yakinlikSeviyesi>", Save(dir));

		// Coins, language and sound are edited in the file; the restart must show them, in
		// Turkish, and keep 700 in the save.
		File.WriteAllText(Path.Combine(dir, "System.xml"), Save(dir).Replace("<altin>0", "<altin>700").Replace("English", "Turkce").Replace("<ses>true", "<ses>false"));
		Player.Start(dir, "mainmenu");
		string screen = Run("frames 2", "show");
		Assert.Contains("Para : 700", screen);
		Assert.Contains("\"Başla!\"", screen);
		Assert.Contains("muted", screen);
		Assert.Contains("<altin>700</altin>", Save(dir));
	}

	[Fact]
	public void MainMenuShowsItsEntriesAndCoins()
	{
		Player.Start(Dir(), "mainmenu");
		string screen = Run("frames 2", "show");
		Assert.Contains("Label (50, 20, 200, 25) Coins : 0", screen);
		foreach (string entry in new[] { "Start!", "Shop", "High Scores", "Setting", "Credits", "Exit" })
			Assert.Contains("\"" + entry + "\"", screen);
	}

	[Fact]
	public void PickerSwipesBetweenMapsAndBackClosesIt()
	{
		Player.Start(Dir(), "mainmenu");
		string screen = Run("frames 1", "click " + Row[0], "frames 1", "show");
		Assert.Contains("Texture (0, 0, 800, 480) harita1", screen);
		Assert.Contains("1 Junction", screen);

		// A swipe of 500 pixels to the left, with 30 frames to glide, turns to the second map,
		// whose text names four junctions.
		screen = Run("touch 0 Began 600 240", "touch 0 Moved 100 240", "touch 0 Ended 100 240", "frames 30", "show");
		Assert.Contains("Texture (0, 0, 800, 480) harita2", screen);
		Assert.Contains("4 Junction /  Harder map", screen);

		// Less than half a screen glides back to the same map.
		screen = Run("touch 0 Began 100 240", "touch 0 Moved 400 240", "touch 0 Ended 400 240", "frames 30", "show");
		Assert.Contains("Texture (0, 0, 800, 480) harita2", screen);

		// A swipe of 500 pixels to the right returns to the first map.
		screen = Run("touch 0 Began 100 240", "touch 0 Moved 600 240", "touch 0 Ended 600 240", "frames 30", "show");
		Assert.Contains("Texture (0, 0, 800, 480) harita1", screen);

		// A tap on the map over the menu's Exit text does not quit.
		Run("click " + Row[5]);
		Assert.False(Host.quit);

		// Back closes the picker, and the menu's entries show again.
		screen = Run("click " + PickerBack, "frames 1", "show");
		Assert.DoesNotContain("harita", screen);
		Assert.Contains("\"Start!\"", screen);

		// A fourth map gets its own page.
		GameObject.Find("Script").GetComponent<mainManu>().haritaTex = new[] { new Texture(), new Texture(), new Texture(), new Texture { name = "harita4" } };
		Run("click " + Row[0]);
		for (int i = 0; i < 3; i++)
			screen = Run("touch 0 Began 600 240", "touch 0 Moved 100 240", "touch 0 Ended 100 240", "frames 30", "show");
		Assert.Contains("Texture (0, 0, 800, 480) harita4", screen);
	}

	[Fact]
	public void SpeedCyclesAndStartSavesItAndLoadsTheMap()
	{
		string dir = Dir();
		Player.Start(dir, "mainmenu");
		// Map 1 shows no Speed button; it appears after swiping to map 2.
		Assert.DoesNotContain("Speed", Run("frames 1", "click " + Row[0], "frames 1", "show"));
		Run("touch 0 Began 600 240", "touch 0 Moved 100 240", "touch 0 Ended 100 240", "frames 30");
		// Speed goes from x1 to x1.5, two more clicks reach x2.5, and one more wraps to x1; the
		// last click leaves x1.5, which Start writes to the save before loading bolum2.
		Assert.Contains("Speed : x1.5", Run("click " + Speed, "show"));
		Assert.Contains("Speed : x2.5", Run("click " + Speed, "click " + Speed, "show"));
		Assert.Contains("Speed : x1", Run("click " + Speed, "show"));
		Run("click " + Speed, "click " + PickerStart);
		Assert.Contains("<hizSeviyesi>1.5</hizSeviyesi>", Save(dir));
		// One frame after Start the map's level is open and the loading texture is drawn.
		string screen = Run("frames 1", "show");
		Assert.StartsWith("level bolum2", screen);
		Assert.Contains("Texture (0, 0, 800, 480) loading", screen);
	}

	[Fact]
	public void ShopSellsItemsForCoinsAndRefusesWithTooFew()
	{
		string dir = Seeded("mainmenu", "<altin>0", "<altin>1100");
		// With 1100 coins the first two purchases at 500 go through and the third, Extra Life, is
		// refused for lack of coins, leaving 100.
		string screen = Run("click " + Row[1], "click " + ShopRow[0], "click " + ShopRow[1], "click " + ShopRow[2], "frames 1", "show");
		Assert.Contains("Coins : 100", screen);
		Assert.Contains("Buy Slow Motion :500 /  You Have :1", screen);
		Assert.Contains("Buy Be Happy:500 /  You Have :1", screen);
		Assert.Contains("Buy Extra Life :500 /  You Have :0", screen);
		// The purchases stay in memory until Exit, Row[5], writes them.
		Assert.Contains("<altin>1100</altin>", Save(dir));
		Run("click " + Row[5]);
		Assert.Contains("<altin>100</altin><agirCekimSayisi>1</agirCekimSayisi><extraCanSayisi>0</extraCanSayisi><mutluOlSayisi>1</mutluOlSayisi>", Save(dir));
	}

	[Fact]
	public void UpgradesCostMoreByLevelAndStopAtFive()
	{
		string dir = Seeded("mainmenu", "<altin>0", "<altin>20000");
		Run("click " + Row[1], "frames 1");
		// Worked: 250, 500, 1000, 2500 and 10000 take 20000 down to 5750, and a sixth click at
		// level five costs nothing.
		int[] prices = { 250, 500, 1000, 2500, 10000, 0 };
		int coins = 20000;
		foreach (int price in prices)
		{
			coins -= price;
			Assert.Contains("Coins : " + coins, Run("click " + ShopRow[3], "show"));
		}
		// The row then reads Slow Motion is Done, and the save holds level 5.
		Assert.Contains("Slow Motion is Done", Run("frames 1", "show"));
		Run("click " + Row[5]);
		Assert.Contains("<altin>5750</altin>", Save(dir));
		Assert.Contains("<upgradeAgirCekimSeviyesi>5</upgradeAgirCekimSeviyesi>", Save(dir));
	}

	[Fact]
	public void HighScoresScrollTheSavedScores()
	{
		Seeded("mainmenu", "<hS1>0</hS1><hS2>0</hS2><hS3>0</hS3><hS4>0</hS4><hS5>0</hS5>", "<hS1>90</hS1><hS2>70</hS2><hS3>50</hS3><hS4>30</hS4><hS5>10</hS5>");
		// After 10 frames the scroller has risen to a height starting with 0.6 and shows the five
		// saved scores in order.
		string screen = Run("click " + Row[2], "frames 10", "show");
		Assert.Contains("kayanYazi (450, 0.6", screen);
		Assert.Contains("\"High Scores / 1. 90 / 2. 70 / 3. 50 / 4. 30 / 5. 10\"", screen);
	}

	[Fact]
	public void SettingsChangeSoundQualityLanguageAndZoomAndBackSavesThem()
	{
		string dir = Dir();
		Player.Start(dir, "mainmenu");
		string screen = Run("frames 1", "click " + Row[3], "frames 1", "show");
		Assert.Contains("\"Sound\"", screen);
		// The light object in Sound's row shows yesil while sound is on and kirmizi once muted.
		Assert.Contains("menuisikic (432, 28.5, 523.5) click 293 100 yesil yesil", screen);
		Assert.Contains("sound on", screen);

		screen = Run("click " + Row[0], "frames 1", "show");
		Assert.Contains("click 293 100 kirmizi kirmizi", screen);
		Assert.Contains("muted", screen);

		// Quality steps from 1, the default Orta, to 2, then 0, and back to 1, shown as Medium.
		Assert.Contains("quality 2", Run("click " + Row[1], "show"));
		Assert.Contains("quality 0", Run("click " + Row[1], "show"));
		Assert.Contains("quality 1", Run("click " + Row[1], "show"));
		Assert.Contains("\"Quality : Medium\"", Run("frames 1", "show"));

		// Language toggles between English and Turkce, and the label itself is in the chosen
		// language.
		Assert.Contains("\"Dil : Turkce\"", Run("click " + Row[2], "frames 1", "show"));
		Assert.Contains("\"Language : English\"", Run("click " + Row[2], "frames 1", "show"));

		// Zoom goes from the default to Far and then to Near.
		Assert.Contains("\"Zoom : Far\"", Run("click " + Row[3], "frames 1", "show"));
		Assert.Contains("\"Zoom : Near\"", Run("click " + Row[3], "frames 1", "show"));

		// Row[5] here is Back: it saves the settings, Yakin after the two zoom steps, and returns
		// to the main menu.
		Run("click " + Row[5]);
		Assert.Contains("<dil>English</dil><ses>false</ses><kaliteDuzeyi>Orta</kaliteDuzeyi><yakinlikSeviyesi>Yakin</yakinlikSeviyesi>", Save(dir));
		Assert.Contains("\"Start!\"", Run("frames 1", "show"));
	}

	[Fact]
	public void CreditsScrollUp()
	{
		Player.Start(Dir(), "mainmenu");
		// 20 frames raise the credits scroller to 1.26.
		string screen = Run("frames 1", "click " + Row[4], "frames 20", "show");
		Assert.Contains("kayanYazi (450, 1.26, 500)", screen);
		Assert.Contains("\"- MAPLE STUDIO - / Direct to Traffic", screen);
	}

	[Fact]
	public void ExitSavesAndQuits()
	{
		string dir = Dir();
		Player.Start(dir, "mainmenu");
		Run("frames 1");
		// Exit writes the save even though the file was removed after the first frame.
		File.Delete(Path.Combine(dir, "System.xml"));
		Run("click " + Row[5]);
		Assert.True(Host.quit);
		Assert.Contains("<dil>English</dil>", Save(dir));
	}

	[Fact]
	public void MenuLightsSwitchOnTheirTimer()
	{
		Player.Start(Dir(), "mainmenu");
		// The light stays green through 249 frames and is red by 252.
		Assert.Contains("isik (415, 2, 530) click 67 453 green", Run("frames 1", "show"));
		Assert.Contains("isik (415, 2, 530) click 67 453 green", Run("frames 248", "show"));
		Assert.Contains("isik (415, 2, 530) click 67 453 red", Run("frames 3", "show"));
	}

	[Fact]
	public void AdsStartWithTheMenu()
	{
		// Debug.Log writes to Console.Error, so the error stream is captured here and always put
		// back by finally.
		StringWriter log = new StringWriter();
		TextWriter error = Console.Error;
		Console.SetError(log);
		try
		{
			Player.Start(Dir(), "mainmenu");
			Run("frames 1");
		}
		finally
		{
			Console.SetError(error);
		}
		// Both ad services must have logged during the menu's first frame.
		Assert.Contains("RevMob: a full-screen ad for YOUR_ANDROID_REVMOB_APP_ID would show here", log.ToString());
		Assert.Contains("com.apperhand.unity.wrapper.StartAppWrapper.initSDK()", log.ToString());
	}

	[Fact]
	public void MenuTestPagesFollowASwipe()
	{
		// The menutest level pages through maps by itself: a 500-pixel swipe to the left reaches
		// map 2, and a 100-pixel one leaves it there.
		Player.Start(Dir(), "menutest");
		string screen = Run("touch 0 Began 600 240", "touch 0 Moved 100 240", "touch 0 Ended 100 240", "frames 50", "show");
		Assert.Contains("Texture (0, 0, 800, 480) harita2", screen);
		screen = Run("touch 0 Began 600 240", "touch 0 Moved 500 240", "touch 0 Ended 500 240", "frames 20", "show");
		Assert.Contains("Texture (0, 0, 800, 480) harita2", screen);

		// With a fourth map the pager goes on to its page.
		GameObject.Find("menuTest").GetComponent<menuTest>().haritaTex = new[] { new Texture(), new Texture(), new Texture(), new Texture { name = "harita4" } };
		for (int i = 0; i < 2; i++)
			screen = Run("touch 0 Began 600 240", "touch 0 Moved 100 240", "touch 0 Ended 100 240", "frames 110", "show");
		Assert.Contains("Texture (0, 0, 800, 480) harita4", screen);
	}
}
