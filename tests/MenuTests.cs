/*
 * Drives the menu script through its screens by tapping drawn buttons by their style names and
 * reading back the prefs, the log and the loaded level. The helpers build on each other: OpenMenu
 * plays scene 0 and waits for the slide-in, OpenGuns taps style 1 on the start screen, and
 * OpenGrid goes on from the guns through style 36 to the mode screen and then to a grid panel.
 * Each later screen can be reached only through the earlier ones, because every tap lands on a
 * button that the previous screen drew.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The menu, Menucomplete, in scene 0.
/// </summary>
public class MenuTests : Game
{
	/// <summary>
	/// Opens the menu and lets its buttons slide into place.
	/// </summary>
	static void OpenMenu()
	{
		Play("0=Menucomplete");
		Engine.Wait(3);
	}

	/// <summary>
	/// Style 1 is the start screen's play button, and tapping it opens the gun screen drawn over
	/// BG3.
	/// </summary>
	static void OpenGuns()
	{
		OpenMenu();
		Tap("1");
	}

	/// <summary>
	/// Style 36 on the gun screen opens modeSel, and the panel is 50 for the main grid or 51 for
	/// the snow grid.
	/// </summary>
	static void OpenGrid(string panel)
	{
		OpenGuns();
		Tap("36");
		Tap(panel);
	}

	[Fact]
	public void StartScreenStoresTheSoundFlagsAndSlidesItsButtonsIn()
	{
		// This is set before Play so the test can check that the menu keeps a stored sound flag
		// while it fills in the missing music flag with "True".
		PlayerPrefs.SetString("SoundOn", "False");
		Play("0=Menucomplete");
		Assert.Equal(1, PlayerPrefs.GetInt("Load"));
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		// These rects are taken on the first frame, before Wait lets the buttons move: play starts
		// right of 900 and ends left of 60, and rate and exit start above the screen and come down
		// into it.
		Rect play = Button("1"), rate = Button("3"), exit = Button("18");
		Engine.Wait(3);
		Assert.True(Shows("BG2") && Shows("BG"));
		Assert.True(play.x > 900 && Button("1").x < 60);
		Assert.True(rate.y < 0 && Button("3").y > 280 && exit.y < 0 && Button("18").y > 480);
	}

	[Fact]
	public void EscapeOpensTheExitDialogWithoutTheAdFlagAndQuitSavesThePrefs()
	{
		// A fresh temp file backs PlayerPrefs, so the test can read what quitting writes to disk.
		string file = Path.GetTempFileName();
		Engine.UsePrefsFile(file);
		OpenMenu();
		PlayerPrefs.SetInt("Sscore", 7);
		Engine.Key(KeyCode.Escape);
		Assert.True(Shows("Quit") && !Shows("BG"));
		// Escape opens the exit dialog without setting unity_ads, unlike the exit button in the
		// next test.
		Assert.False(Engine.Prefs.ContainsKey("unity_ads"));
		Tap("13");
		Assert.True(Logged("Quit") && Engine.QuitRequested);
		// The saved file holds one line per key, giving its name, type and value separated by
		// tabs.
		Assert.Contains("Sscore\tint\t7", File.ReadAllLines(file));
	}

	[Fact]
	public void ExitButtonWritesTheAdFlagOnceAndTheDialogTakesEveryTapUntilCancel()
	{
		OpenMenu();
		Rect play = Button("1");
		Tap("18");
		// While the dialog is up, only these five items are drawn, and in this order.
		Assert.Equal(new[] { "BG2", "Quit", "13", "12", "play" }, Engine.Drawn.Select(d => d.Name));
		Assert.Equal(1, PlayerPrefs.GetInt("unity_ads"));
		// The flag is cleared so the tap below can show whether the hidden play button still
		// reacts; it stays 0, so the dialog takes that tap.
		PlayerPrefs.SetInt("unity_ads", 0);
		Engine.Tap(play.x + 10, play.y + 10);
		Assert.Equal(0, PlayerPrefs.GetInt("unity_ads"));
		// Style 12 cancels the dialog and returns to the start screen, not to the gun screen.
		Tap("12");
		Assert.True(Shows("BG") && !Shows("Quit") && !Shows("BG3"));
	}

	[Fact]
	public void HelpShowsOverTheStartScreenUntilATap()
	{
		OpenMenu();
		Tap("2");
		Assert.True(Shows("BG") && Shows("helpimage"));
		// A tap away from every button still closes the help image.
		Engine.Tap(900, 680);
		Assert.False(Shows("helpimage"));
	}

	[Fact]
	public void MusicButtonMutesAndUnmutes()
	{
		OpenMenu();
		// Style 6 mutes the music and is replaced on screen by style 7, which unmutes it, and the
		// listener volume follows the MusicOn flag.
		Tap("6");
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal(0, AudioListener.volume);
		Tap("7");
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Shows("6") && !Shows("7"));
	}

	[Fact]
	public void TheMusicChoiceSurvivesARestart()
	{
		string file = Path.GetTempFileName();
		Engine.UsePrefsFile(file);
		OpenMenu();
		Tap("6");
		// Quitting is what writes the prefs to the file, as the escape test shows.
		Engine.Key(KeyCode.Escape);
		Tap("13");
		Restart();
		// Restart resets the engine, so the file has to be attached again before Play reads the
		// saved music choice.
		Engine.UsePrefsFile(file);
		Play("0=Menucomplete");
		Assert.True(Shows("7") && !Shows("6"));
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void RateOpensTheStorePage()
	{
		OpenMenu();
		Tap("3");
		// The last line the rate button logs opens a store page over https.
		Assert.StartsWith("OpenURL https://", Engine.Log.Last());
	}

	[Fact]
	public void AchievementsReportTheCompletedLevelsOnlyWhenSignedIn()
	{
		foreach (int level in new[] { 1, 2, 3, 5, 6 })
		{
			PlayerPrefs.SetInt($"Level{level}Completed", 1);
		}
		// Level 4 holds 2 rather than 1, and it is left out of the report checked below.
		PlayerPrefs.SetInt("Level4Completed", 2);
		OpenMenu();
		// The help button covers all of the achievements button but its left edge.
		Engine.Tap(1015, 60);
		// While the player is signed out, the tap reports nothing.
		Assert.DoesNotContain(Engine.Log, line => line.StartsWith("ReportProgress"));
		Social.localUser.Authenticate(success => { });
		Engine.Tap(1015, 60);
		// There is one report per completed level, in level order, each at progress 100.
		Assert.Equal(new[] { 1, 2, 3, 5, 6 }.Select(level => $"ReportProgress ACHIEVEMENT_LEVEL{level}_ID 100"),
			Engine.Log.Where(line => line.StartsWith("ReportProgress")));
	}

	[Fact]
	public void GunScreenShowsTheBalanceKeepsLockedGunsShutAndOpensTheFirstGun()
	{
		PlayerPrefs.SetInt("Sscore", 320);
		// LevelSel10 is unset and LevelSel11 holds 10 rather than 11, so both extra guns stay
		// locked and are drawn as styles 39 and 40 instead of 37 and 38.
		PlayerPrefs.SetInt("LevelSel11", 10);
		PlayerPrefs.SetInt("GunSelect", 2);
		OpenGuns();
		// The balance label is drawn with a leading space.
		Assert.True(Shows("BG3") && Shows("Dollar") && Shows(" 320"));
		Assert.True(Shows("39") && Shows("40") && !Shows("37") && !Shows("38"));
		// Tapping a locked gun does nothing, so the gun screen stays up.
		Tap("39");
		Tap("40");
		Assert.True(Shows("BG3") && !Shows("modeSel"));
		Tap("20");
		Assert.True(Shows("BG") && !Shows("BG3"));
		Tap("1");
		Tap("36");
		// Style 36 picks the first gun for free: GunSelect goes from 2 to 0 and the coins stay at
		// 320.
		Assert.Equal(0, PlayerPrefs.GetInt("GunSelect"));
		Assert.Equal(320, PlayerPrefs.GetInt("Sscore"));
		Assert.True(Shows("modeSel"));
	}

	/// <summary>
	/// Gun 1 costs 300 and gun 2 costs 500, and the price is charged only when at least ten coins
	/// would stay. For example, 310 coins leave 10, but 309 would leave 9, so they are kept whole;
	/// likewise 510 leaves 10 and 505 is kept. In every case the gun is selected and the mode
	/// screen opens.
	/// </summary>
	[Theory]
	[InlineData("LevelSel10", 10, "37", 1, 310, 10)]
	[InlineData("LevelSel10", 10, "37", 1, 309, 309)]
	[InlineData("LevelSel11", 11, "38", 2, 510, 10)]
	[InlineData("LevelSel11", 11, "38", 2, 505, 505)]
	public void AnUnlockedGunIsChargedOnlyWhenTenCoinsWouldRemain(string key, int value, string style, int gun, int coins, int left)
	{
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.SetInt("Sscore", coins);
		OpenGuns();
		Tap(style);
		Assert.Equal(gun, PlayerPrefs.GetInt("GunSelect"));
		Assert.Equal(left, PlayerPrefs.GetInt("Sscore"));
		Assert.True(Shows("modeSel"));
	}

	[Fact]
	public void ModeScreenOffersTheGridsAndGoesBackToTheGuns()
	{
		OpenGuns();
		Tap("36");
		Assert.True(Shows("modeSel") && Shows("50") && Shows("51") && Shows("52"));
		// Style 52 leaves the mode screen as it is.
		Tap("52");
		Assert.True(Shows("modeSel"));
		Tap("20");
		Assert.True(Shows("BG3") && !Shows("modeSel"));
	}

	[Fact]
	public void MainGridLoadsTheFirstLevelTwoSecondsAfterATapAndBackWritesTheAdFlag()
	{
		OpenGrid("50");
		Assert.True(Shows("BG1") && new[] { "19", "17", "41", "42", "43", "44" }.All(Shows));
		Tap("20");
		Assert.True(Shows("BG3") && !Shows("BG1"));
		// Leaving the grid with the back button sets unity_ads.
		Assert.Equal(1, PlayerPrefs.GetInt("unity_ads"));
		Tap("36");
		Tap("50");
		Tap("19");
		// The waits of 1.9 and then 0.2 seconds bracket the two-second delay before the load.
		Engine.Wait(1.9);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Wait(0.2);
		Assert.Equal(1, Application.loadedLevel);
		// This is the whole log: the spinner is styled and started at the tap, then the scene
		// loads, and nothing else is logged.
		Assert.Equal(new[] { "ActivityIndicatorStyle Large", "StartActivityIndicator", "LoadLevel 1" }, Engine.Log);
	}

	[Fact]
	public void SnowGridLoadsSceneEightFromItsFirstSlotAndBackWritesTheAdFlag()
	{
		OpenGrid("51");
		// The snow grid draws BGsnow together with BG1 and the same slot styles, but its first
		// slot loads scene 8.
		Assert.True(Shows("BGsnow") && Shows("BG1") && new[] { "19", "17", "41", "42", "43", "44" }.All(Shows));
		Tap("20");
		Assert.True(Shows("BG3") && !Shows("BGsnow"));
		Assert.Equal(1, PlayerPrefs.GetInt("unity_ads"));
		Tap("36");
		Tap("51");
		Tap("19");
		Engine.Wait(2.1);
		Assert.Equal(8, Application.loadedLevel);
		Assert.True(Logged("StartActivityIndicator"));
	}

	/// <summary>
	/// Each row first sets the key to one below the slot's number and checks that the slot stays
	/// locked and does nothing. It then sets the number and expects the open style after one frame
	/// and the slot's scene two seconds after a tap. Main grid slots load scenes 3 to 7, and snow
	/// grid slots load 10 to 14.
	/// </summary>
	[Theory]
	[InlineData("50", "LevelSel2", 2, "17", "21", 3)]
	[InlineData("50", "LevelSel3", 3, "41", "22", 4)]
	[InlineData("50", "LevelSel4", 4, "42", "23", 5)]
	[InlineData("50", "LevelSel5", 5, "43", "24", 6)]
	[InlineData("50", "LevelSel6", 6, "44", "25", 7)]
	[InlineData("51", "LevelSel7", 7, "17", "21", 10)]
	[InlineData("51", "LevelSel8", 8, "41", "22", 11)]
	[InlineData("51", "LevelSel9", 9, "42", "23", 12)]
	[InlineData("51", "LevelSel12", 12, "43", "24", 13)]
	[InlineData("51", "LevelSel13", 13, "44", "25", 14)]
	public void AGridSlotOpensOnlyWhenItsLevelSelKeyHoldsItsNumber(string panel, string key, int value, string locked, string open, int scene)
	{
		PlayerPrefs.SetInt(key, value - 1);
		OpenGrid(panel);
		Assert.True(Shows(locked) && !Shows(open));
		Tap(locked);
		Engine.Wait(2.1);
		Assert.Equal(0, Application.loadedLevel);
		PlayerPrefs.SetInt(key, value);
		// One frame is enough for the grid to read the new key.
		Engine.Frame();
		Assert.False(Shows(locked));
		Tap(open);
		Engine.Wait(2.1);
		Assert.Equal(scene, Application.loadedLevel);
	}

	/// <summary>
	/// The start panel shows objective1 and plays scene 1; start1 to start6 play scenes 3 to 8, and
	/// start7 to start9 play 10 to 12, so scenes 2 and 9 are skipped.
	/// </summary>
	[Theory]
	[InlineData("start", "objective1", 1)]
	[InlineData("start1", "objective2", 3)]
	[InlineData("start2", "objective3", 4)]
	[InlineData("start3", "objective4", 5)]
	[InlineData("start4", "objective5", 6)]
	[InlineData("start5", "objective6", 7)]
	[InlineData("start6", "objective7", 8)]
	[InlineData("start7", "objective8", 10)]
	[InlineData("start8", "objective9", 11)]
	[InlineData("start9", "objective10", 12)]
	public void AnObjectivePanelPlaysItsLevelTwoSecondsLater(string panel, string objective, int scene)
	{
		OpenMenu();
		// Set writes to the scene's Menucomplete instance, since these start fields are not
		// static.
		Set("Menucomplete." + panel, true);
		Engine.Frame();
		Assert.True(Shows("objective") && Shows(objective) && !Shows("BG"));
		Tap("8");
		Engine.Wait(1.9);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Wait(0.2);
		Assert.Equal(scene, Application.loadedLevel);
	}

	[Fact]
	public void ObjectivePanelBackReturnsToTheStartScreen()
	{
		OpenMenu();
		Script<Menucomplete>().start3 = true;
		Engine.Frame();
		// Style 9 is the objective panel's back button.
		Tap("9");
		Assert.True(Shows("BG") && !Shows("objective"));
	}
}
