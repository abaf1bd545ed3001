using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Jobs : IDisposable
{
	public Jobs () => Dispose();

	// A clean state: no scene, no saved keys, the game running, the scripts' statics reset.
	public void Dispose ()
	{
		Application.LoadLevel("");
		Application.internetReachability = NetworkReachability.NotReachable;
		PlayerPrefs.DeleteAll();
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
		Player.Run(0.1f);
		var levels = level.GetComponent<LevelManager>().levels;
		Assert.Equal(new[] { false, true, false }, Array.ConvertAll(levels, l => l.activeSelf));
		level.GetComponent<LevelManager>().NextButton();
		Assert.Equal("Garage", Application.loadedLevelName);
		Assert.True(LevelManager.NextButtonPressed);
	}
}
