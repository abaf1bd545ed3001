// The start. Unity is the host that loads these scripts; this does the host's part and no more:
// it builds the two scenes as their scene files would and plays them as a player would.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	// The people of the level built last, each with KilledCount.
	public static GameObject[] People;

	public static void Main ()
	{
		var menu = Garage();
		Show(menu, "Menu opens");
		menu.Agree();
		Show(menu, "Agree");
		menu.PlayButton();
		Show(menu, "Play");
		menu.NextButton();
		Show(menu, "Next");
		menu.levelButtonListner(0);
		Show(menu, "Level button 1");
		menu.Day();
		Console.WriteLine("Loading " + Application.loadedLevelName);
		var level = Level(Application.loadedLevelName);
		var kills = level.GetComponent<PeopleKilledChecking>();
		foreach (var person in People)
			person.SendMessage("OnCollisionEnter");
		Player.Run(0.1f);
		Console.WriteLine($"Level {Levels_.LevelNum}: the vehicle hits {People.Length} people; kills: {kills.KillingCounts.text}");
		Player.Run(5f);
		Console.WriteLine($"5 s later: kills: {kills.KillingCounts.text}; time: {level.GetComponent<TimeRequiredScript>().timerLabel.text}; "
			+ $"level complete: {kills.CompletePanel.activeSelf}; Active_Levels: {PlayerPrefs.GetInt("Active_Levels")}; Coins: {PlayerPrefs.GetInt("Coins")}");
		level.GetComponent<LevelManager>().NextButton();
		Console.WriteLine("Loading " + Application.loadedLevelName);
		Show(Garage(), "Menu again");
	}

	static void Show (ModeSelection menu, string step)
	{
		Player.Run(1f);
		var open = typeof(ModeSelection).GetFields().Select(f => f.GetValue(menu)).OfType<GameObject>().Where(o => o.activeSelf).Select(o => o.name);
		Console.WriteLine($"{step}: {string.Join(", ", open)}; levels unlocked: {menu._lvlbtn.Count(b => b.interactable)}");
	}

	// The menu scene "Garage": consent, Play, Title and Back shown; VehicleSelect on car select.
	public static ModeSelection Garage ()
	{
		var host = Inactive("Garage");
		var menu = Script<ModeSelection>(host);
		menu._lvlbtn = Buttons("Level");
		menu._levelLck = Buttons("Lock");
		Script<VehicleSelect>(menu.Carselect);
		foreach (var shown in new[] { menu.Announcement, menu.Play, menu.Title, menu.Back, host })
			shown.SetActive(true);
		return menu;
	}

	// A level scene; its scripts sit on the returned object.
	public static GameObject Level (string name)
	{
		var host = Inactive(name);
		Script<LevelManager>(host).levels = new[] { Inactive("Level 1"), Inactive("Level 2"), Inactive("Level 3") };
		new GameObject("Timer") { tag = "Timr" }.AddComponent<Text>();
		new GameObject("JoyStick") { tag = "JoyStick" };
		var timer = Script<TimeRequiredScript>(host);
		timer.time = 60;
		timer.btnSound = new GameObject("btnSound").AddComponent<AudioSource>();
		timer.btnSound2 = new GameObject("btnSound2").AddComponent<AudioSource>();
		var kills = Script<PeopleKilledChecking>(host);
		kills.KillingCounts = new GameObject("KillingCounts").AddComponent<Text>();
		kills.LevelKillNum = 3;
		Script<gamecomplete>(kills.CompletePanel).Map_.SetActive(true);
		Script<JoystickOffOn>(host).PauseButton.SetActive(true);
		Script<Ui_Handler>(host).onOff.SetActive(true);
		People = Enumerable.Range(0, kills.LevelKillNum).Select(i => new GameObject("Person").AddComponent<KilledCount>().gameObject).ToArray();
		host.SetActive(true);
		return host;
	}

	static Button[] Buttons (string name) => Enumerable.Range(1, 4).Select(i => new GameObject(name + " " + i).AddComponent<Button>()).ToArray();

	static GameObject Inactive (string name)
	{
		var gameObject = new GameObject(name);
		gameObject.SetActive(false);
		return gameObject;
	}

	// Adds the script and, as a scene file would, an inactive object for each empty GameObject field.
	static T Script<T> (GameObject host) where T : MonoBehaviour, new()
	{
		var script = host.AddComponent<T>();
		foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.GetValue(script) == null))
			field.SetValue(script, Inactive(field.Name));
		return script;
	}
}
