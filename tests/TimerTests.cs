/*
 * Plays each level timer in a scene and checks its countdown, goal banner, win and lose screens,
 * the prefs it writes and the scene its buttons load. Win sets the kill count through Set and then
 * times the two-second delay before the win screen. WrittenOnce, LoadsAfterTwoSeconds and Banner
 * check a flag, a delayed load and the banner the same way for every timer. TimerClass3 takes its
 * limit, target and unlock from the scene number, so it is played in many scenes. The timeout and
 * pause tests play every timer in scene 2.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The level timers, TimerClass2 to TimerClass9, each alone in a level scene.
/// </summary>
public class TimerTests : Game
{
	/// <summary>
	/// Brings the kill count to the target and checks the win screen opens two seconds later.
	/// </summary>
	static void Win(string timer, int kills)
	{
		// The win screen opens two seconds after enemyLength reaches the target.
		Set(timer + ".enemyLength", kills);
		Engine.Wait(1.9);
		Assert.False(Shows("missioncomplete"));
		Engine.Wait(0.2);
		// On a win, the cam object is switched on and the player object off.
		Assert.True(Shows("missioncomplete") && Find("cam").activeSelf && !Find("player").activeSelf);
		Assert.True((bool)Get(timer + ".MissionComplete_bool"));
	}

	/// <summary>
	/// Checks that the flag holds 1, clears it and checks it is not written again.
	/// </summary>
	static void WrittenOnce(string key)
	{
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		// The flag is cleared so the half-second wait below shows whether the timer writes it
		// again.
		PlayerPrefs.SetInt(key, 0);
		Engine.Wait(0.5);
		Assert.Equal(0, PlayerPrefs.GetInt(key));
	}

	/// <summary>
	/// Taps the button and checks the unlock and the scene loaded two seconds later.
	/// </summary>
	static void LoadsAfterTwoSeconds(string style, int scene, string key, int value)
	{
		// died is set to a nonzero value so the check below shows that the button resets it.
		Status5.died = 3;
		Tap(style);
		Engine.Wait(1.9);
		Assert.NotEqual(scene, Application.loadedLevel);
		Engine.Wait(0.2);
		Assert.Equal(scene, Application.loadedLevel);
		Assert.Equal(0, Status5.died);
		if (key != null)
		{
			Assert.Equal(value, PlayerPrefs.GetInt(key));
		}
		else
		{
			// With no key given, the button must unlock nothing.
			Assert.DoesNotContain(Engine.Prefs.Keys, name => name.StartsWith("LevelSel"));
		}
		Assert.True(Logged("StartActivityIndicator"));
	}

	/// <summary>
	/// Checks the goal banner shows for about three seconds from the start.
	/// </summary>
	static void Banner(string text)
	{
		// The banner is still shown at 2.8 seconds and is gone by 3.1.
		Engine.Wait(2.8);
		Assert.True(Shows(text));
		Engine.Wait(0.3);
		Assert.False(Shows(text));
	}

	[Fact]
	public void TimerClass2WinsAtThreeKillsAndItsObjectiveScreenPlaysTheNextLevel()
	{
		Play("2=TimerClass2");
		// The first frame has already counted below 50 seconds, which the pause test shows as
		// 00:50:00.
		Assert.True(ShowsLabel("00:49:"));
		Win("TimerClass2", 3);
		Assert.Equal(1, PlayerPrefs.GetInt("Level3Completed"));
		// Style 11 on the win screen opens the objective screen, whose style 1 then loads scene 3.
		Tap("11");
		Assert.True(Shows("objective_level2") && !Shows("missioncomplete"));
		LoadsAfterTwoSeconds("1", 3, "LevelSel3", 3);
	}

	/// <summary>
	/// TimerClass3 reads the scene it is in. Scenes 2 and 9 give a 110-second limit and 5 ducks,
	/// and the limits and targets rise up to 260 seconds and 35 ducks in scenes 7 and 14. In each
	/// pair, both scenes unlock the LevelSel key of the lower scene's level, scenes 7 and 14 unlock
	/// nothing, and Next loads the following scene.
	/// </summary>
	[Theory]
	[InlineData(2, "01:49:", 5, "LevelSel2", 2)]
	[InlineData(9, "01:49:", 5, "LevelSel7", 7)]
	[InlineData(3, "02:14:", 12, "LevelSel3", 3)]
	[InlineData(10, "02:14:", 12, "LevelSel8", 8)]
	[InlineData(4, "02:44:", 18, "LevelSel4", 4)]
	[InlineData(11, "02:44:", 18, "LevelSel9", 9)]
	[InlineData(5, "03:09:", 24, "LevelSel5", 5)]
	[InlineData(12, "03:09:", 24, "LevelSel12", 12)]
	[InlineData(6, "03:39:", 30, "LevelSel6", 6)]
	[InlineData(13, "03:39:", 30, "LevelSel13", 13)]
	[InlineData(7, "04:19:", 35, null, 0)]
	[InlineData(14, "04:19:", 35, null, 0)]
	public void TimerClass3TakesItsLimitTargetAndUnlockFromTheScene(int scene, string clock, int target, string key, int value)
	{
		Play(scene + "=TimerClass3");
		Assert.True(ShowsLabel(clock));
		Banner($"Hunt {target} Ducks");
		// The count is set one short of the target, so two seconds later there is still no win.
		Set("TimerClass3.enemyLength", target - 1);
		Engine.Wait(2.1);
		Assert.False(Shows("missioncomplete"));
		Win("TimerClass3", target);
		WrittenOnce("level_ads");
		LoadsAfterTwoSeconds("11", scene + 1, key, value);
	}

	/// <summary>
	/// TimerClass4 to TimerClass6 are played in scenes 3 to 5. Each marks the previous level
	/// completed and unlocks the level of its own scene; for example, TimerClass4 in scene 3 sets
	/// Level2Completed and sets LevelSel3 to 3.
	/// </summary>
	[Theory]
	[InlineData("TimerClass4", 3, "Hunt 12 Ducks", 12, "Level2Completed", "LevelSel3", 3)]
	[InlineData("TimerClass5", 4, "Hunt 18 Ducks", 18, "Level3Completed", "LevelSel4", 4)]
	[InlineData("TimerClass6", 5, "Hunt 24 Ducks", 24, "Level4Completed", "LevelSel5", 5)]
	public void ALevelTimerWinsAtItsTargetOnceAndNextUnlocksTheNextLevel(string timer, int scene, string banner, int target, string completed, string key, int value)
	{
		Play(scene + "=" + timer);
		Banner(banner);
		Win(timer, target);
		Assert.Equal(1, PlayerPrefs.GetInt(completed));
		WrittenOnce("level_ads");
		LoadsAfterTwoSeconds("11", scene + 1, key, value);
	}

	[Fact]
	public void TimerClass7WinsWithoutAnAdFlagAndItsObjectiveScreenRetries()
	{
		Play("6=TimerClass7");
		Banner("Hunt 30 Ducks");
		Win("TimerClass7", 30);
		Assert.Equal(1, PlayerPrefs.GetInt("Level5Completed"));
		// TimerClass7 writes no level_ads on a win.
		Assert.False(Engine.Prefs.ContainsKey("level_ads"));
		LoadsAfterTwoSeconds("11", 7, "LevelSel6", 6);
		// Restart clears the statics set by the first run, levelRestart among them, before the
		// retry is checked.
		Restart();
		Play("6=TimerClass7");
		// level_second is an instance field, so Set writes it on the scene's TimerClass7.
		Set("TimerClass7.level_second", true);
		Engine.Frame();
		Assert.True(Shows("levelfail"));
		// Style 10 on levelfail sets levelRestart and reloads scene 6.
		Tap("10");
		Assert.True(TimerClass7.levelRestart && Logged("LoadLevel 6"));
	}

	[Fact]
	public void TimerClass8ReplaysFromItsWinScreenAndItsObjectiveScreenUnlocksTheFirstExtraGun()
	{
		Play("7=TimerClass8");
		Banner("Hunt 35 Ducks");
		Win("TimerClass8", 35);
		Assert.Equal(1, PlayerPrefs.GetInt("Level6Completed"));
		WrittenOnce("level_ads");
		// Style 10 on this win screen replays the level: it clears died and reloads scene 7.
		Status5.died = 5;
		Tap("10");
		Assert.True(Status5.died == 0 && TimerClass8.levelRestart && Logged("LoadLevel 7"));
		Restart();
		Play("7=TimerClass8");
		Set("TimerClass8.level_second", true);
		Engine.Frame();
		Assert.True(Shows("objective_level2"));
		// LevelSel10 holding 10 is what opens the first extra gun, style 37, on the menu's gun
		// screen.
		LoadsAfterTwoSeconds("1", 8, "LevelSel10", 10);
	}

	[Fact]
	public void TimerClass9WinsAtThirtyKillsAndItsObjectiveScreenPlaysTheNextLevel()
	{
		Play("8=TimerClass9");
		Assert.True(ShowsLabel("01:39:"));
		Win("TimerClass9", 30);
		Assert.Equal(1, PlayerPrefs.GetInt("Level10Completed"));
		Tap("11");
		Assert.True(Shows("objective_level2") && !Shows("missioncomplete"));
		// TimerClass9's objective screen unlocks no LevelSel key.
		LoadsAfterTwoSeconds("1", 9, null, 0);
	}

	/// <summary>
	/// Setting level_second opens the objective screen straight away; its style 1 then loads the
	/// next scene and unlocks the current one.
	/// </summary>
	[Theory]
	[InlineData("TimerClass3", 2)]
	[InlineData("TimerClass4", 3)]
	[InlineData("TimerClass5", 4)]
	[InlineData("TimerClass6", 5)]
	public void TheObjectiveScreenSetByTheEditorPlaysTheNextLevel(string timer, int scene)
	{
		Play(scene + "=" + timer);
		Set(timer + ".level_second", true);
		Engine.Frame();
		Assert.True(Shows("objective_level2") && Shows("objective2"));
		LoadsAfterTwoSeconds("1", scene + 1, "LevelSel" + scene, scene);
	}

	/// <summary>
	/// Each row gives a timer's limit in seconds, the value of died that holds the lose screen
	/// back, and the flag the timer writes on losing. With died at the guard, nothing shows even a
	/// second past the limit. One above the guard, a single frame shows the lose screen, clears
	/// Score.haha and switches to the cam.
	/// </summary>
	[Theory]
	[InlineData("TimerClass2", 50, 4, "GameOver")]
	[InlineData("TimerClass3", 110, 6, "unity_ads")]
	[InlineData("TimerClass4", 135, 8, "unity_ads")]
	[InlineData("TimerClass5", 165, 10, "unity_ads")]
	[InlineData("TimerClass6", 190, 12, null)]
	[InlineData("TimerClass7", 220, 14, "unity_ads")]
	[InlineData("TimerClass8", 260, 14, "unity_ads")]
	[InlineData("TimerClass9", 100, 14, "GameOver")]
	public void TimeOutShowsTheLoseScreenUnlessDiedIsTheGuard(string timer, int limit, int guard, string flag)
	{
		// GameOver is set to 5 so the test can see TimerClass2 and TimerClass9 clear it to 0.
		PlayerPrefs.SetInt("GameOver", 5);
		Score.haha = true;
		Status5.died = guard;
		Play("2=" + timer);
		Engine.Wait(limit - 0.1);
		Assert.False(Shows("levelfail"));
		Engine.Wait(1);
		Assert.False(Shows("levelfail"));
		Status5.died = guard + 1;
		Engine.Frame();
		Assert.True(Shows("levelfail") && (bool)Get(timer + ".GameOver_bool") && !Score.haha);
		Assert.True(Find("cam").activeSelf && !Find("player").activeSelf);
		if (flag == "GameOver")
		{
			Assert.Equal(0, PlayerPrefs.GetInt("GameOver"));
		}
		else if (flag == null)
		{
			// TimerClass6 writes no unity_ads when the player loses.
			Assert.False(Engine.Prefs.ContainsKey("unity_ads"));
		}
		else
		{
			WrittenOnce(flag);
		}
		Tap("10");
		// Style 10 retries the level: levelRestart is set and scene 2 is reloaded.
		Assert.True((bool)Get(timer + ".levelRestart") && Logged("LoadLevel 2"));
	}

	[Theory]
	[InlineData("TimerClass2")]
	[InlineData("TimerClass3")]
	[InlineData("TimerClass4")]
	[InlineData("TimerClass5")]
	[InlineData("TimerClass6")]
	[InlineData("TimerClass7")]
	[InlineData("TimerClass8")]
	[InlineData("TimerClass9")]
	public void TheLoseScreenMenuButtonLoadsTheMenu(string timer)
	{
		Play("2=" + timer);
		// With a hundredth of a second left, one frame runs the timer out before the menu button
		// is tapped.
		Set(timer + ".myTimer", 0.01f);
		Engine.Frame();
		Tap("9");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Theory]
	[InlineData("TimerClass2", "00:50:00")]
	[InlineData("TimerClass3", "01:50:00")]
	[InlineData("TimerClass4", "02:15:00")]
	[InlineData("TimerClass5", "02:45:00")]
	[InlineData("TimerClass6", "03:10:00")]
	[InlineData("TimerClass7", "03:40:00")]
	[InlineData("TimerClass8", "04:20:00")]
	[InlineData("TimerClass9", "01:40:00")]
	public void ThePauseFreezesTheCountdownShownAsMinutesSecondsAndHundredths(string timer, string limit)
	{
		// The game is paused before Play, so the first frame still shows the full limit.
		Score.isPausee = true;
		Play("2=" + timer);
		Engine.Wait(1);
		Assert.True(Shows(limit));
		Set(timer + ".myTimer", 75.37f);
		Engine.Frame();
		// 75.37 seconds is shown as 01:15:37, which is one minute, fifteen seconds and 37
		// hundredths.
		Assert.True(Shows("01:15:37"));
		Score.isPausee = false;
		Engine.Wait(1);
		// Once unpaused, the countdown has reached 01:14 a second later.
		Assert.True(ShowsLabel("01:14:"));
	}

	[Theory]
	[InlineData("TimerClass3", "4 Seconds Added")]
	[InlineData("TimerClass4", "4 Seconds Added")]
	[InlineData("TimerClass5", "4 Seconds Added")]
	[InlineData("TimerClass6", "4 Seconds Added")]
	[InlineData("TimerClass7", " 2 Seconds Added")]
	[InlineData("TimerClass8", " 2 Seconds Added")]
	[InlineData("TimerClass9", " 2 Seconds Added")]
	public void TheBonusMessageShowsWhileMinIsSetAndZSavesNumberedScreenshots(string timer, string message)
	{
		Play("2=" + timer);
		// The banner's first call to abc, which also clears min, drops its other pending calls.
		Engine.Wait(3.5);
		// min is what makes the message show, and the timer clears it again about three seconds
		// later.
		Set(timer + ".min", true);
		Engine.Frame();
		Assert.True(Shows(message));
		Engine.Wait(3.1);
		Assert.False(Shows(message) || (bool)Get(timer + ".min"));
		// Each press of Z saves a screenshot under the next number, with a size factor of 2.
		Engine.Key(KeyCode.Z);
		Engine.Key(KeyCode.Z);
		Assert.Equal(new[] { "CaptureScreenshot ScreenShot0.png x2", "CaptureScreenshot ScreenShot1.png x2" }, Engine.Log);
	}
}
