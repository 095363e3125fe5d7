/*
 * Plays map 1 from the main menu and checks traffic, lights, patience, power-ups, the pause bar,
 * the camera and the saved results through the text that Player prints. Map seeds a fresh save
 * through MenuTests.Seeded, fixes the engine's random seed and presses Start! on map 1, so each
 * test begins on a new level with the same random draws. Tests then step frames and send clicks,
 * keys and touches with Run, parse cars out of the show output with Cars and CarLine, and read the
 * save file with Save. Engine state is static, so these tests hold only while the assembly runs
 * them one at a time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static MenuTests;

/// <summary>The maps, played from the menu's Start! through the player's commands.</summary>
public class LevelTests
{
	// The junction's free corner, the pause bar's buttons and the power-up buttons.
	const string Junction = "480 160", MenuButton = "750 17", SoundButton = "687 17", MainMenuButton = "60 17";
	const string QualityButton = "170 17", ZoomButton = "280 17", SlowMotion = "60 435", ExtraLife = "160 435", BeHappy = "260 435";
	/// <summary>
	/// Each match reads one car line of the show output: group 1 and group 2 are the first and
	/// third coordinates, skipping the height, group 3 is the first word after the two click
	/// numbers, and group 4 is the text inside the up parentheses; Multiline lets the caret match
	/// at every line start, and the line must begin with two spaces and arac.
	/// </summary>
	static readonly Regex CarLine = new Regex(@"^  arac \((\S+), \S+, (\S+)\) click \S+ \S+ (\w+) up \((.+?)\)", RegexOptions.Multiline);

	/// <summary>A car on the screen: its position on the ground, its patience material and its heading.</summary>
	public class Car
	{
		/// <summary>
		/// Lanes are told apart by these ground coordinates: z 495 and z 505 run along x, and x 495
		/// and x 505 run along z.
		/// </summary>
		public float x, z;
		public string material, up;
	}

	/// <summary>Opens the menu on a save with these edits, picks map 1 and starts it.</summary>
	static string Map(params string[] replacements)
	{
		// The replacements are old and new pairs applied to the default save before the menu
		// starts again.
		string dir = Seeded("mainmenu", replacements);
		// Seeding after the menu's first frame and before the map is built makes the map draw the
		// same cars in every test.
		UnityEngine.Random.seed = 3;
		// The last frame lets Host.Frame open the map, which it does only in a frame after the one
		// in which loading was asked for.
		Run("click " + Row[0], "click " + PickerStart, "frames 1");
		return dir;
	}

	static List<Car> Cars(string screen)
	{
		// InvariantCulture reads a point as the decimal mark, whatever the culture of the machine
		// running the tests.
		return CarLine.Matches(screen).Select(m => new Car
		{
			x = float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture),
			z = float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture),
			material = m.Groups[3].Value,
			up = m.Groups[4].Value
		}).ToList();
	}

	/// <summary>The eastbound car that waits first at its light, 474 to 476 on x.</summary>
	static Car FrontEast(string screen)
	{
		// Single throws unless exactly one car lies in the band, so a test fails outright when the
		// lane is empty there or two cars overlap; z 495 is the lane heading toward +x.
		return Cars(screen).Single(c => c.z == 495 && c.x > 473 && c.x < 476);
	}

	/// <summary>
	/// Find sees only active objects, so a missing or inactive object ends here in a
	/// NullReferenceException.
	/// </summary>
	static T Part<T>(string objectName) where T : Component
	{
		return GameObject.Find(objectName).GetComponent<T>();
	}

	[Fact]
	public void CarsSpawnFacingTheirLaneAndComeFasterAndQuicker()
	{
		Map();
		HashSet<string> headings = new HashSet<string>();
		// Sixteen batches of 50 frames, 800 in all, each followed by a check of every car then on
		// screen.
		for (int i = 0; i < 16; i++)
			foreach (Car car in Cars(Run("frames 50", "show")))
			{
				// Lane to heading: z 495 moves toward +x, z 505 toward -x, x 505 toward +z, and
				// the remaining lane, x 495, toward -z; a car on no lane fails the next assert.
				string expected = car.z == 495 ? "1, 0, 0" : car.z == 505 ? "-1, 0, 0" : car.x == 505 ? "0, 0, 1" : "0, 0, -1";
				Assert.True(car.z == 495 || car.z == 505 || car.x == 505 || car.x == 495);
				Assert.Equal(expected, car.up);
				headings.Add(car.up);
			}
		// All four headings must have turned up, so cars spawned on every lane within the 800
		// frames.
		Assert.Equal(4, headings.Count);
		aracolustur spawner = Part<aracolustur>("Script");
		Assert.True(spawner.cikarmaHizi < 3 && spawner.sureCarpaniArabaHizi > 1.01f);
		// Host.objects keeps objects in creation order, so the first and last arac are the oldest
		// and newest cars still on the map, and the newer one must be the faster.
		float[] speeds = Host.objects.Where(g => g.name == "arac").Select(g => g.GetComponent<aracAI>().aracHizi).ToArray();
		Assert.True(speeds.Last() > speeds.First());
	}

	[Fact]
	public void CarsStopAtRedQueueGoAtGreenAndScoreAtTheExit()
	{
		Map();
		string screen = Run("frames 600", "show");
		// After 600 frames the eastbound light is red and a queue has formed behind it.
		Assert.Contains("isik (485, 0, 495) click 340 260 red", screen);
		Car front = FrontEast(screen);
		// A second car 10 to 13 units behind the front one shows that cars queue instead of
		// overlapping; 10 more frames leave the front car exactly where it was.
		Assert.Contains(Cars(screen), c => c.z == 495 && front.x - c.x > 10 && front.x - c.x < 13);
		Assert.Equal(front.x, FrontEast(Run("frames 10", "show")).x);

		// Score moves in steps of 10, and the bounds allow one to three coins per 10 points: a
		// score of 40 must come with 4 to 12 coins.
		int score = int.Parse(Regex.Match(screen, @"Score : (\d+)").Groups[1].Value);
		int coins = int.Parse(Regex.Match(screen, @"Label \(600, 440, 100, 25\) Coins : (\d+)").Groups[1].Value);
		Assert.True(score > 0 && score % 10 == 0);
		Assert.InRange(coins, score / 10, score / 10 * 3);

		// Pressing E with the mouse on the junction turns the eastbound light green; 30 frames
		// later no car is left in the front band and one has passed x 500.
		screen = Run("key e " + Junction, "frames 30", "show");
		Assert.DoesNotContain(Cars(screen), c => c.z == 495 && c.x > 473 && c.x < 476);
		Assert.Contains(Cars(screen), c => c.z == 495 && c.x > 500);
	}

	[Fact]
	public void PatienceFollowsTheBandsAndAtZeroCostsALife()
	{
		Map();
		// The bands are checked 400, 600, 800 and 1200 frames after the map opens: sabir60,
		// sabir40, sabir20, then sabir0.
		string screen = Run("frames 400", "show");
		Assert.Equal("sabir60", FrontEast(screen).material);
		Assert.Contains("Texture (130, 35, 50, 50) mutlu", screen);
		Assert.Equal("sabir40", FrontEast(Run("frames 200", "show")).material);
		Assert.Equal("sabir20", FrontEast(Run("frames 200", "show")).material);
		screen = Run("frames 400", "show");
		Assert.Equal("sabir0", FrontEast(screen).material);
		// When the car runs out, the face at x 130 turns from mutlu to kizgin while the one at x
		// 70 stays mutlu, so only one face changes.
		Assert.Contains("Texture (130, 35, 50, 50) kizgin", screen);
		Assert.Contains("Texture (70, 35, 50, 50) mutlu", screen);
	}

	[Fact]
	public void TheEKeyOnTheJunctionSwitchesItsLightsAndTurnsTheArrow()
	{
		Map();
		// At the start the eastbound light is red, the light at (505, 0, 485) green and the arrow
		// points toward -z; each E on the junction swaps the lights and turns the arrow, from -z
		// to -x to +z.
		string screen = Run("frames 1", "show");
		Assert.Contains("isik (485, 0, 495) click 340 260 red", screen);
		Assert.Contains("isik (505, 0, 485) click 420 300 green", screen);
		Assert.Contains("ok (500, -4, 500) click 400 240 ok up (0, 0, -1)", screen);

		// Neither the E key elsewhere nor a click on the junction switches them.
		Assert.Contains("isik (485, 0, 495) click 340 260 red", Run("key e 100 100", "click " + Junction, "frames 1", "show"));

		screen = Run("key e " + Junction, "frames 1", "show");
		Assert.Contains("isik (485, 0, 495) click 340 260 green", screen);
		Assert.Contains("isik (505, 0, 485) click 420 300 red", screen);
		Assert.Contains("isik (515, 0, 505) click 460 220 green", screen);
		Assert.Contains("ok (500, -4, 500) click 400 240 ok up (-1, 0, 0)", screen);

		screen = Run("key e " + Junction, "frames 1", "show");
		Assert.Contains("isik (485, 0, 495) click 340 260 red", screen);
		Assert.Contains("ok (500, -4, 500) click 400 240 ok up (0, 0, 1)", screen);
	}

	[Fact]
	public void ADragMovesTheCameraInsideItsBounds()
	{
		Map();
		// Worked drag: moving the finger by -100 on x and -40 on y moves the camera from (500,
		// 300, 500) by +50 on x and -20 on z, half a unit per pixel, x against the finger and z
		// with it; the long drag to (0, 0) would overshoot and stops at x 599 and z 401, which
		// later frames keep.
		Assert.Contains("camera (550, 300, 480)", Run("touch 0 Began 400 240", "touch 0 Moved 300 200", "show"));
		Assert.Contains("camera (599, 300, 401)", Run("touch 0 Moved 0 0", "touch 0 Ended 0 0", "show"));
		Assert.Contains("camera (599, 300, 401)", Run("frames 5", "show"));
		Assert.Contains("camera (549, 300, 451)", Run("touch 0 Began 400 240", "touch 0 Moved 500 340", "touch 0 Ended 500 340", "show"));
	}

	[Fact]
	public void GameOverStopsTheGameAndItsExitSavesCoinsAndScore()
	{
		// The save starts with 100 coins, so the exit can show the coins of this game added to
		// them.
		string dir = Map("<altin>0", "<altin>100");
		string screen = Run("frames 10", "show");
		Assert.Contains("Texture (10, 35, 50, 50) mutlu", screen);
		Assert.Contains("Label (700, 440, 100, 25) Score : 0", screen);
		Assert.Contains("Label (600, 440, 100, 25) Coins : 0", screen);

		// 2000 frames with no E lose every life; the game-over box then takes the place of the
		// power-up buttons.
		screen = Run("frames 2000", "show");
		Assert.Contains("Box (275, 165, 250, 150) Game Over!", screen);
		Assert.Contains("Texture (10, 35, 50, 50) kizgin", screen);
		Assert.DoesNotContain("Slow Motion", screen);
		int score = int.Parse(Regex.Match(screen, @"Score : (\d+)").Groups[1].Value);
		int coins = int.Parse(Regex.Match(screen, @"Label \(600, 440, 100, 25\) Coins : (\d+)").Groups[1].Value);
		int cars = Cars(screen).Count;
		// After game over, E on the junction and 300 frames change nothing: the car count and the
		// red light stay as they were.
		screen = Run("key e " + Junction, "frames 300", "show");
		Assert.Equal(cars, Cars(screen).Count);
		Assert.Contains("isik (485, 0, 495) click 340 260 red", screen);

		// The point 400, 240 lies inside the game-over box at (275, 165, 250, 150); two frames let
		// the main menu load.
		screen = Run("click 400 240", "frames 1", "frames 1", "show");
		Assert.StartsWith("level mainmenu", screen);
		Assert.Contains("Coins : " + (100 + coins), screen);
		// The coins of this game are added to the saved 100, and the score goes to hS1, leaving
		// hS2 at 0.
		Assert.Contains("<altin>" + (100 + coins) + "</altin>", Save(dir));
		Assert.Contains("<hS1>" + score + "</hS1><hS2>0</hS2>", Save(dir));
	}

	[Fact]
	public void PowerUpsAddALifeSlowCarsAndKeepPatienceEachForOneItem()
	{
		// Each item count starts at 2, so a use shows as a drop to 1.
		string dir = Map("<agirCekimSayisi>0</agirCekimSayisi><extraCanSayisi>0</extraCanSayisi><mutluOlSayisi>0</mutluOlSayisi>",
			"<agirCekimSayisi>2</agirCekimSayisi><extraCanSayisi>2</extraCanSayisi><mutluOlSayisi>2</mutluOlSayisi>");
		// Extra life: refused at three lives, taken at fewer.
		Run("frames 1", "click " + ExtraLife);
		Assert.Equal(2, Part<SaveManager>("Script").extraCanSayisi);
		Assert.Contains("Texture (130, 35, 50, 50) kizgin", Run("frames 1200", "show"));
		Assert.Contains("Texture (130, 35, 50, 50) mutlu", Run("click " + ExtraLife, "frames 1", "show"));
		Assert.Contains("<extraCanSayisi>1</extraCanSayisi>", Save(dir));

		// A car that moved more than 0.5 in one frame gives the step to compare; after Slow Motion
		// the same car must move a fifth as far, to three decimals, in the next frame.
		GameObject[] cars = Host.objects.Where(g => g.name == "arac").ToArray();
		Vector3[] at = cars.Select(c => c.transform.position).ToArray();
		Run("frames 1");
		int moving = Enumerable.Range(0, cars.Length).First(i => (cars[i].transform.position - at[i]).magnitude > 0.5f);
		float step = (cars[moving].transform.position - at[moving]).magnitude;
		Run("click " + SlowMotion);
		Vector3 before = cars[moving].transform.position;
		Run("frames 1");
		Assert.Equal(step / 5, (cars[moving].transform.position - before).magnitude, 3);
		Assert.Contains("<agirCekimSayisi>1</agirCekimSayisi>", Save(dir));

		// Be Happy sets the front car to sabir80 within a frame, and it is still sabir80 240
		// frames later.
		Assert.NotEqual("sabir80", FrontEast(Run("show")).material);
		Run("click " + BeHappy);
		Assert.Equal("sabir80", FrontEast(Run("frames 1", "show")).material);
		Assert.Equal("sabir80", FrontEast(Run("frames 240", "show")).material);
		Assert.Contains("<mutluOlSayisi>1</mutluOlSayisi>", Save(dir));
	}

	[Fact]
	public void PauseBarSlidesAndItsButtonsWork()
	{
		string dir = Map();
		// 30 frames let the bar slide from y -35 down to 0.
		string screen = Run("click " + MenuButton, "frames 30", "show");
		Assert.Contains("Texture (0, 0, 800, 35) bar", screen);
		Assert.Contains("Button (710, 5, 80, 25) Back", screen);
		Assert.Contains("Button (10, 5, 100, 25) Main Menu", screen);

		// Quality steps from the default Orta to High; zoom goes to Far, with the camera at height
		// 350, then back to 250; sound toggles muted, on, muted.
		screen = Run("click " + QualityButton, "frames 1", "show");
		Assert.Contains("Quality :High", screen);
		Assert.Contains("quality 2", screen);
		screen = Run("click " + ZoomButton, "frames 1", "show");
		Assert.Contains("Zoom :Far", screen);
		Assert.Contains("camera (500, 350, 500)", screen);
		Assert.Contains("camera (500, 250, 500)", Run("click " + ZoomButton, "frames 1", "show"));
		Assert.Contains("muted", Run("click " + SoundButton, "frames 1", "show"));
		Assert.Contains("sound on", Run("click " + SoundButton, "frames 1", "show"));
		Assert.Contains("muted", Run("click " + SoundButton, "frames 1", "show"));

		screen = Run("click " + MenuButton, "frames 30", "show");
		Assert.Contains("Texture (0, -35, 800, 35) bar", screen);
		Assert.Contains("Button (710, 5, 80, 25) Menu", screen);
		Assert.DoesNotContain("Main Menu", screen);

		// 400 frames of play give a score to carry out through Main Menu.
		screen = Run("frames 400", "click " + MenuButton, "frames 30", "show");
		int score = int.Parse(Regex.Match(screen, @"Score : (\d+)").Groups[1].Value);
		int coins = int.Parse(Regex.Match(screen, @"Label \(600, 440, 100, 25\) Coins : (\d+)").Groups[1].Value);
		screen = Run("click " + MainMenuButton, "frames 1", "show");
		Assert.StartsWith("level mainmenu", screen);
		Assert.Contains("<altin>" + coins + "</altin>", Save(dir));
		Assert.Contains("<hS1>" + score + "</hS1>", Save(dir));
		// The save keeps what the bar left: sound off, Yuksek after one quality step and Yakin
		// after two zoom steps.
		Assert.Contains("<ses>false</ses><kaliteDuzeyi>Yuksek</kaliteDuzeyi><yakinlikSeviyesi>Yakin</yakinlikSeviyesi>", Save(dir));
	}

	[Fact]
	public void TheSavedSettingsApplyInTheLevel()
	{
		// Saved Dusuk, Uzak and sound off show in the level as quality 0, camera height 350 and
		// muted.
		Map("<ses>true</ses><kaliteDuzeyi>Orta</kaliteDuzeyi><yakinlikSeviyesi>Orta</yakinlikSeviyesi>", "<ses>false</ses><kaliteDuzeyi>Dusuk</kaliteDuzeyi><yakinlikSeviyesi>Uzak</yakinlikSeviyesi>");
		string screen = Run("frames 2", "show");
		Assert.Contains("camera (500, 350, 500) muted", screen);
		Assert.Contains("quality 0", screen);
	}

	[Fact]
	public void TheLoadingTextureShowsWhileALevelLoads()
	{
		Map();
		// No loading texture shows in the frame in which Main Menu is clicked; in the next one the
		// menu is open and the texture was drawn exactly twice.
		string screen = Run("frames 1", "click " + MenuButton, "frames 30", "click " + MainMenuButton, "show");
		Assert.DoesNotContain("loading", screen);
		screen = Run("frames 1", "show");
		Assert.StartsWith("level mainmenu", screen);
		Assert.Equal(2, Regex.Matches(screen, @"Texture \(0, 0, 800, 480\) loading").Count);
	}

	[Fact]
	public void TheBillboardFacesTheCamera()
	{
		Map();
		// The billboard's vectors are checked as printed, to two decimals, first with the camera
		// at rest and again after a drag has moved it.
		Assert.Contains("tabela (450, 0, 450) click 200 440 tabela up (-0.69, 0.23, -0.69) forward (0.16, 0.97, 0.16)", Run("frames 1", "show"));
		Assert.Contains("forward (0.31, 0.94, 0.09)", Run("touch 0 Began 400 240", "touch 0 Moved 300 200", "show"));
	}

	[Fact]
	public void HighScoresRankTheNewScoreAndDropTheLowest()
	{
		string scores = "<hS1>0</hS1><hS2>0</hS2><hS3>0</hS3><hS4>0</hS4><hS5>0</hS5>";
		// A score above 5 enters third, pushing 5 and 4 down and dropping 3; in the second table
		// the lowest entry, 600, must stay above what 400 frames score, so the table is saved
		// unchanged.
		string dir = Map(scores, "<hS1>1000</hS1><hS2>900</hS2><hS3>5</hS3><hS4>4</hS4><hS5>3</hS5>");
		string screen = Run("frames 400", "click " + MenuButton, "frames 30", "show");
		int score = int.Parse(Regex.Match(screen, @"Score : (\d+)").Groups[1].Value);
		Assert.True(score > 5);
		Run("click " + MainMenuButton, "frames 1");
		Assert.Contains("<hS1>1000</hS1><hS2>900</hS2><hS3>" + score + "</hS3><hS4>5</hS4><hS5>4</hS5>", Save(dir));

		dir = Map(scores, "<hS1>1000</hS1><hS2>900</hS2><hS3>800</hS3><hS4>700</hS4><hS5>600</hS5>");
		Run("frames 400", "click " + MenuButton, "frames 30", "click " + MainMenuButton, "frames 1");
		Assert.Contains("<hS1>1000</hS1><hS2>900</hS2><hS3>800</hS3><hS4>700</hS4><hS5>600</hS5>", Save(dir));
	}

	[Fact]
	public void PowerUpsLastAsLongAsTheirUpgradeLevelGives()
	{
		// Be Happy at level 0 starts with 2 items and Slow Motion at level 2 with 1.
		Map("<agirCekimSayisi>0</agirCekimSayisi><extraCanSayisi>0</extraCanSayisi><mutluOlSayisi>0</mutluOlSayisi><upgradeAgirCekimSeviyesi>0</upgradeAgirCekimSeviyesi><upgradeMutluOlSeviyesi>0</upgradeMutluOlSeviyesi>",
			"<agirCekimSayisi>1</agirCekimSayisi><extraCanSayisi>0</extraCanSayisi><mutluOlSayisi>2</mutluOlSayisi><upgradeAgirCekimSeviyesi>2</upgradeAgirCekimSeviyesi><upgradeMutluOlSeviyesi>0</upgradeMutluOlSeviyesi>");
		ozelGuc powers = Part<ozelGuc>("aracVarmi");
		Run("frames 1", "click " + BeHappy, "frames 100");
		// A second Be Happy while one runs uses no item.
		Run("click " + BeHappy);
		Assert.Equal(1, Part<SaveManager>("Script").mutluOlSayisi);
		// At level 0 Be Happy lasts close to 250 frames: it is still on after 100 plus 148 frames
		// and off 2 frames later.
		Run("frames 148");
		Assert.True(powers.mutluOl);
		Run("frames 2");
		Assert.False(powers.mutluOl);

		// At level 2 Slow Motion holds agirCekim at 5 for 800 frames, and the next frame sets it
		// back to 1.
		Run("click " + SlowMotion, "frames 800");
		Assert.Equal(5, powers.agirCekim);
		Run("frames 1");
		Assert.Equal(1, powers.agirCekim);
	}
}
