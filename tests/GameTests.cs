/*
 * Runs xunit facts on the game scripts over the stub engine: each fact builds a scene through
 * Program and drives it by calling script methods or sending messages, and most advance time with
 * Player.Run, whose 0.1 s frames set the timings the asserts check. Scene list, pending Invokes,
 * prefs, time scale and the scripts' statics are all static, so the constructor and Dispose share
 * one reset and the assembly attribute stops facts running in parallel.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests : IDisposable
{
	/// <summary>
	/// xunit makes a new instance per fact, so this resets before each fact and Dispose after it.
	/// </summary>
	public GameTests () => Dispose();

	// A clean state: no scene, no saved keys, the game running, the scripts' statics reset.
	public void Dispose ()
	{
		// Used for its clearing of the scene list and the pending Invokes, so objects and Invokes
		// of an earlier fact can't run.
		Application.LoadLevel("");
		Application.internetReachability = NetworkReachability.NotReachable;
		PlayerPrefs.DeleteAll();
		// A fact that ends paused would otherwise leave deltaTime at zero, so no frame of the next
		// one advances time.
		Time.timeScale = 1;
		Levels_.LevelNum = 1;
		LevelManager.NextButtonPressed = false;
		VehicleSelect.iD = 0;
		KilledCount.KilledPeople = 0;
		KilledCount.Kill = false;
	}

	[Fact]
	public void LevelStartShowsOnlyTheChosenLevelAndNextGoesBackToTheGarage ()
	{
		Levels_.LevelNum = 2;
		var level = Program.Level("off-Road_Day");
		// One frame sends Start and Update; for LevelNum 2 only levels[1] is then expected active.
		Player.Run(0.1f);
		var levels = level.GetComponent<LevelManager>().levels;
		Assert.Equal(new[] { false, true, false }, Array.ConvertAll(levels, l => l.activeSelf));
		level.GetComponent<LevelManager>().NextButton();
		Assert.Equal("Garage", Application.loadedLevelName);
		Assert.True(LevelManager.NextButtonPressed);
	}

	static bool[] Open (params GameObject[] objects) => Array.ConvertAll(objects, o => o.activeSelf);

	/// <summary>
	/// Names, in reflection order, of ModeSelection's public fields starting with an underscore
	/// that hold an active GameObject; the Button arrays fail the type test, and none shown gives
	/// an empty string.
	/// </summary>
	static string Shown (ModeSelection menu) => string.Join(",", typeof(ModeSelection).GetFields()
		.Where(f => f.Name.StartsWith("_") && f.GetValue(menu) is GameObject o && o.activeSelf).Select(f => f.Name));

	[Fact]
	public void MenuOpensOnConsentWithOnlyTheFirstLevelUnlocked ()
	{
		var menu = Program.Garage();
		Player.Run(0.1f);
		Assert.Equal(new[] { true, false }, Open(menu.Announcement, menu.MainMenu));
		// A fresh start is expected to store 1 under _levels and unlock only the first of the four
		// buttons, with locks on the other three.
		Assert.Equal(1, PlayerPrefs.GetInt("_levels"));
		Assert.Equal(new[] { true, false, false, false }, Array.ConvertAll(menu._lvlbtn, b => b.interactable));
		Assert.Equal(new[] { false, true, true, true }, Open(Array.ConvertAll(menu._levelLck, b => b.gameObject)));
	}

	[Fact]
	public void MenuRemembersConsentAndUnlockedLevelsAndOpensLevelSelectAfterNext ()
	{
		// Saved keys as after an earlier consent and three unlocked levels; the static flag stands
		// for a return from a level's Next.
		PlayerPrefs.SetInt("khtam", 1);
		PlayerPrefs.SetInt("Active_Levels", 3);
		LevelManager.NextButtonPressed = true;
		var menu = Program.Garage();
		Player.Run(0.1f);
		Assert.Equal(new[] { false, true, true }, Open(menu.Announcement, menu.MainMenu, menu.LevelSelect));
		Assert.False(LevelManager.NextButtonPressed);
		Assert.Equal(new[] { true, true, true, false }, Array.ConvertAll(menu._lvlbtn, b => b.interactable));
	}

	[Fact]
	public void ConsentAndPrivacyPolicy ()
	{
		var menu = Program.Garage();
		menu.ClickPrivacyPolicy();
		Assert.Equal(new[] { true, false }, Open(menu.PrivacyPolicy, menu.Announcement));
		menu.ClosePolicy();
		Assert.Equal(new[] { false, true }, Open(menu.PrivacyPolicy, menu.Announcement));
		menu.Agree();
		Assert.Equal(new[] { true, false }, Open(menu.MainMenu, menu.Announcement));
		Assert.Equal(1, PlayerPrefs.GetInt("khtam"));
		menu.PrivacyPolicybtn();
		Assert.Equal(new[] { false, true }, Open(menu.MainMenu, menu.Announcement));
	}

	[Fact]
	public void MenuNavigationWithClickSound ()
	{
		var menu = Program.Garage();
		menu.Agree();
		menu.PlayButton();
		Assert.Equal(new[] { true, false, true }, Open(menu.Carselect, menu.MainMenu, menu.ClickButtonSound));
		Player.Run(1f);
		// Ten frames later the click sound is expected hidden again, so each click shows it only
		// briefly.
		Assert.False(menu.ClickButtonSound.activeSelf);
		menu.BackButton();
		Assert.Equal(new[] { false, true, true }, Open(menu.Carselect, menu.MainMenu, menu.ClickButtonSound));
		menu.PlayButton();
		menu.NextButton();
		Assert.Equal(new[] { false, true }, Open(menu.Carselect, menu.LevelSelect));
		menu.StartButton();
		Assert.Equal(new[] { false, true }, Open(menu.Carselect, menu.Modeselection_1));
		menu.SoundButtonOff();
		Assert.False(menu.ClickButtonSound.activeSelf);
		menu.SoundButtonOn();
		Assert.True(menu.ClickButtonSound.activeSelf);
	}

	[Fact]
	public void CarSelectShowsTheDisplayOfTheVehicleId ()
	{
		var menu = Program.Garage();
		menu.PlayButton();
		Player.Run(0.1f);
		Assert.Equal("_300", Shown(menu));
		VehicleSelect.iD = 7;
		Player.Run(0.1f);
		Assert.Equal("_1100", Shown(menu));
		// An id past 7 is expected to leave the last display shown, and 0 to hide all.
		VehicleSelect.iD = 8;
		Player.Run(0.1f);
		Assert.Equal("_1100", Shown(menu));
		VehicleSelect.iD = 0;
		Player.Run(0.1f);
		Assert.Equal("", Shown(menu));
	}

	[Fact]
	public void LevelChoiceSetsTheLevelToOpenWithAnAdBreakOnlyWithANetwork ()
	{
		var menu = Program.Garage();
		menu.levelButtonListner(1);
		Assert.Equal(2, Levels_.LevelNum);
		Assert.Equal(2, PlayerPrefs.GetInt("_levels"));
		Assert.False(menu.adsbreak.activeSelf);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		menu.levelButtonListner(0);
		Assert.True(menu.adsbreak.activeSelf);
	}

	[Fact]
	public void ModesLoadTheirScene ()
	{
		// Reflection calls each mode by name; the four share the off-Road_Day scene and differ
		// only in ModeNumber, while Night loads its own.
		foreach (var (mode, number) in new[] { ("Day", 2), ("Snow", 3), ("Steam", 4), ("Rain", 5) })
		{
			typeof(ModeSelection).GetMethod(mode).Invoke(Program.Garage(), null);
			Assert.Equal(number, ModeSelection.ModeNumber);
			Assert.Equal("off-Road_Day", Application.loadedLevelName);
		}
		Program.Garage().Night();
		Assert.Equal("Off-Road_Night", Application.loadedLevelName);
	}

	[Fact]
	public void KillTargetOpensTheCompletePanelOnceAboutFourSecondsLater ()
	{
		var kills = Program.Level("off-Road_Day").GetComponent<PeopleKilledChecking>();
		Program.People[0].SendMessage("OnCollisionEnter");
		Program.People[1].SendMessage("OnCollisionEnter");
		Player.Run(5f);
		Assert.Equal("2", kills.KillingCounts.text);
		Assert.False(kills.CompletePanel.activeSelf);
		Program.People[2].SendMessage("OnCollisionEnter");
		// 3.5 s after the third kill nothing has opened yet; the panel comes within the next
		// second.
		Player.Run(3.5f);
		Assert.Equal("3", kills.KillingCounts.text);
		Assert.Equal(new[] { false, false, false, false }, Open(kills.CompletePanel, kills.adsbreak, JoystickOffOn._Joy.PauseButton, Ui_Handler._ui_handler.onOff));
		Player.Run(1f);
		Assert.True(kills.CompletePanel.activeSelf);
		kills.CompletePanel.SetActive(false);
		// Closed by hand, the panel stays closed, so reaching the target opens it once.
		Player.Run(5f);
		Assert.False(kills.CompletePanel.activeSelf);
	}

	[Fact]
	public void WithANetworkTheAdBreakComesBeforeTheCompletePanel ()
	{
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		var kills = Program.Level("off-Road_Day").GetComponent<PeopleKilledChecking>();
		foreach (var person in Program.People)
			person.SendMessage("OnCollisionEnter");
		// At 3 s the ad break is up and the panel waits; by 5 s the ad has given way to it.
		Player.Run(3f);
		Assert.Equal(new[] { true, false }, Open(kills.adsbreak, kills.CompletePanel));
		Player.Run(2f);
		Assert.Equal(new[] { false, true }, Open(kills.adsbreak, kills.CompletePanel));
	}

	[Fact]
	public void CountdownFailsTwoAndAHalfSecondsAfterTheTimeDropsBelowMinusOneThenPauses ()
	{
		var timer = Program.Level("off-Road_Day").GetComponent<TimeRequiredScript>();
		// Counting from 3, the time goes below -1 after just over 4 s, so the fail falls at about
		// 6.5 s, between the checks at 6 and 7 s.
		timer.time = 3;
		Player.Run(1f);
		Assert.Equal("0:02", timer.timerLabel.text);
		Player.Run(5f);
		Assert.False(timer.levelfailed.activeSelf);
		Player.Run(1f);
		Assert.True(timer.levelfailed.activeSelf && timer.btnSound2.isPlaying);
		Assert.Equal(1, Time.timeScale);
		Player.Run(1f);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void WinLevelUnlocksTheNextLevelKeyEndsTheAdBreakAndPauses ()
	{
		var timer = Program.Level("off-Road_Day").GetComponent<TimeRequiredScript>();
		var kills = timer.gameObject.GetComponent<PeopleKilledChecking>();
		Player.Run(0.1f);
		// LevelSelected 2 is expected to unlock the key Level3, one past it.
		PlayerPrefs.SetInt("LevelSelected", 2);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		timer.WinLevel();
		Assert.Equal(1, PlayerPrefs.GetInt("Level3"));
		Assert.True(timer.btnSound.isPlaying && timer.WinPanel.activeSelf && kills.adsbreak.activeSelf);
		Player.Run(1f);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { false, true }, Open(kills.adsbreak, kills.CompletePanel));
	}

	[Fact]
	public void LevelCompleteRewardsAndUnlocksOnceAndClosingBringsBackMapAndJoystick ()
	{
		PlayerPrefs.SetInt("_levels", 1);
		var panel = Program.Level("off-Road_Day").GetComponent<PeopleKilledChecking>().CompletePanel;
		var map = panel.GetComponent<gamecomplete>().Map_;
		// Found before the panel opens, since the stub's tag search skips inactive objects and the
		// panel hides the joystick.
		var joystick = GameObject.FindGameObjectWithTag("JoyStick");
		KilledCount.KilledPeople = 2;
		// SetActive sends OnEnable at once, so the asserts need no frame; with _levels 1,
		// Active_Levels becomes 2 and 100 coins are paid.
		panel.SetActive(true);
		Assert.Equal(0, KilledCount.KilledPeople);
		Assert.Equal(2, PlayerPrefs.GetInt("Active_Levels"));
		Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(new[] { false, false }, Open(map, joystick));
		panel.SetActive(false);
		Assert.Equal(new[] { true, true }, Open(map, joystick));
		panel.SetActive(true);
		Assert.Equal(1, PlayerPrefs.GetInt("_levelsUnlock"));
	}
}
