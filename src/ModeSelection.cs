/*
 * Drives the front-end menu by switching panel GameObjects on and off: announcement and privacy
 * screens, main menu, car select, level select and mode select. Awake reopens level select after a
 * return through the next button, starts looping scale tweens, seeds the "_levels" and
 * "Active_Levels" PlayerPrefs keys, then locks level buttons past the unlocked count. Start skips
 * the announcement once Agree has stored "khtam". Mode buttons set the static ModeNumber before
 * loading a scene, and Update shows the one numbered object that matches VehicleSelect.iD.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class ModeSelection : MonoBehaviour
{
	/// <summary>
	/// Being static, the value outlives scene loads. Day, Snow, Steam and Rain set it to 2, 3, 4
	/// and 5; Night leaves the earlier value in place.
	/// </summary>
	public static int ModeNumber;

	public GameObject Modeselection_1;

	public GameObject CareerMode;

	public GameObject Carselect;

	public GameObject MainMenu;

	public GameObject LevelSelect;

	public GameObject Announcement;

	public GameObject PrivacyPolicy;

	public GameObject adsbreak;

	/// <summary>
	/// ActiveLevels indexes this array and _levelLck with the same index, so _levelLck needs at
	/// least as many entries or the loop throws.
	/// </summary>
	public Button[] _lvlbtn;

	public Button[] _levelLck;

	public Levels_ levell;

	public GameObject _300;

	public GameObject _500;

	public GameObject _700;

	public GameObject _800;

	public GameObject _900;

	public GameObject _1000;

	public GameObject _1100;

	public GameObject ClickButtonSound;

	public GameObject Back;

	public GameObject Back1;

	public GameObject Play;

	public GameObject Play1;

	public GameObject Title;

	private void Awake()
	{
		// The flag is cleared right after it is read, so level select reopens only on the first
		// menu load after it was set.
		if (LevelManager.NextButtonPressed)
		{
			LevelSelect.SetActive(true);
			LevelManager.NextButtonPressed = false;
		}
		// ScaleAdd with a pingPong loop gives a lasting pulse; Play grows by 0.2 on x and y over
		// 0.8 seconds, then shrinks back, repeating.
		iTween.ScaleAdd(Play, iTween.Hash("x", 0.2, "y", 0.2, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.8, "Delay", 0));
		iTween.ScaleAdd(Title, iTween.Hash("x", 0.09, "y", 0.09, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.5, "Delay", 0));
		iTween.ScaleAdd(Back, iTween.Hash("x", 0.090, "y", 0.09, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.5, "Delay", 0));
		// These defaults give a first run one unlocked level and a stored level of 1.
		if (!PlayerPrefs.HasKey("_levels"))
		{
			PlayerPrefs.SetInt("_levels", 1);
		}
		if (!PlayerPrefs.HasKey("Active_Levels"))
		{
			PlayerPrefs.SetInt("Active_Levels", 1);
		}
		// ActiveLevels runs after the seeding so it reads a stored count.
		ActiveLevels();
	}

	private void Start()
	{
		// GetInt returns 0 for a missing key, so until Agree stores 1 the panels keep their scene
		// setup.
		if (PlayerPrefs.GetInt("khtam") == 1)
		{
			MainMenu.SetActive(true);
			Announcement.SetActive(false);
		}
	}

	/// <summary>
	/// value is the zero-based button index. For example, button 0 stores 1 in _levels and sets the
	/// level that the level scene opens to 1.
	/// </summary>
	public void levelButtonListner(int value)
	{
		Debug.Log("1111");
		// The interstitial and the adsbreak panel are shown only when some network is reachable;
		// the level numbers below are stored either way.
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			MoPubManager.Show_Interstitial(MoPubManager.interstitial_MM);
			adsbreak.SetActive(true);
		}
		// The same level number goes to two static fields and to PlayerPrefs, so the next scene
		// can read it from any of them.
		LevelManager.LevelNumberOnNextButton = value + 1;
		Levels_.LevelNum = value + 1;
		PlayerPrefs.SetInt("_levels", value + 1);
		Debug.Log("2222");
	}

	public void ActiveLevels()
	{
		// Buttons whose index is below the unlocked count become usable with their lock hidden.
		// With Active_Levels at 3, indices 0 to 2 are open and 3 onward are locked.
		for (int i = 0; i < _lvlbtn.Length; i++)
		{
			if (i < PlayerPrefs.GetInt("Active_Levels", 1))
			{
				_lvlbtn[i].interactable = true;
				print("Number Checking=  " + i);
				_levelLck[i].gameObject.SetActive(value: false);
			}
			else
			{
				_lvlbtn[i].interactable = false;
				_levelLck[i].gameObject.SetActive(value: true);
			}
		}
	}

	public void Night()
	{
		Application.LoadLevel("Off-Road_Night");
	}

	public void SoundButtonOff()
	{
		ClickButtonSound.SetActive(value: false);
	}

	public void SoundButtonOn()
	{
		ClickButtonSound.SetActive(value: true);
	}

	public void PlayButton()
	{
		Carselect.SetActive(value: true);
		MainMenu.SetActive(value: false);
		ClickButtonSound.SetActive(value: true);
		print("ads on loading ");
		VehicleSelect._static.abc();
		// The click sound object is switched on and then off one second later, so the next click
		// can switch it on again.
		Invoke("SoundButtonOff", 1f);
	}

	public void PrivacyPolicybtn()
	{
		MainMenu.SetActive(value: false);
		Announcement.SetActive(value: true);
	}

	public void Agree()
	{
		MainMenu.SetActive(value: true);
		Announcement.SetActive(value: false);
		// Storing 1 lets Start skip the announcement on later launches.
		PlayerPrefs.SetInt("khtam", 1);
	}

	public void ClickPrivacyPolicy()
	{
		PrivacyPolicy.SetActive(value: true);
		Announcement.SetActive(value: false);
	}

	public void ClosePolicy()
	{
		PrivacyPolicy.SetActive(value: false);
		Announcement.SetActive(value: true);
	}

	public void BackButton()
	{
		Carselect.SetActive(value: false);
		MainMenu.SetActive(value: true);
		ClickButtonSound.SetActive(value: true);
		Invoke("SoundButtonOff", 1f);
	}

	public void Day()
	{
		ModeNumber = 2;
		// Day, Snow, Steam and Rain all load this same scene; only ModeNumber tells them apart.
		Application.LoadLevel("off-Road_Day");
	}

	public void Snow()
	{
		ModeNumber = 3;
		print(ModeNumber);
		Application.LoadLevel("off-Road_Day");
	}

	public void Steam()
	{
		ModeNumber = 4;
		print(ModeNumber);
		Application.LoadLevel("off-Road_Day");
	}

	public void Rain()
	{
		ModeNumber = 5;
		print(ModeNumber);
		Application.LoadLevel("off-Road_Day");
	}

	public void StartButton()
	{
		Carselect.SetActive(value: false);
		CareerMode.SetActive(value: false);
		Modeselection_1.SetActive(value: true);
		ClickButtonSound.SetActive(value: true);
	}

	public void NextButton()
	{
		Carselect.SetActive(value: false);
		LevelSelect.SetActive(value: true);
		ClickButtonSound.SetActive(value: true);
		Invoke("SoundButtonOff", 1f);
	}

	private void Update()
	{
		// Each iD from 1 to 7 activates exactly one object and hides the other six; iD 3, for
		// example, leaves only _700 active. iD 0 hides all seven, and any other value changes
		// nothing. This runs every frame.
		if (VehicleSelect.iD == 1)
		{
			_300.SetActive(value: true);
			_500.SetActive(value: false);
			_700.SetActive(value: false);
			_800.SetActive(value: false);
			_900.SetActive(value: false);
			_1000.SetActive(value: false);
			_1100.SetActive(value: false);
		}
		if (VehicleSelect.iD == 0)
		{
			_700.SetActive(value: false);
			_500.SetActive(value: false);
			_300.SetActive(value: false);
			_800.SetActive(value: false);
			_900.SetActive(value: false);
			_1000.SetActive(value: false);
			_1100.SetActive(value: false);
		}
		if (VehicleSelect.iD == 2)
		{
			_300.SetActive(value: false);
			_500.SetActive(value: true);
			_700.SetActive(value: false);
			_800.SetActive(value: false);
			_900.SetActive(value: false);
			_1000.SetActive(value: false);
			_1100.SetActive(value: false);
		}
		if (VehicleSelect.iD == 3)
		{
			_700.SetActive(value: true);
			_300.SetActive(value: false);
			_500.SetActive(value: false);
			_800.SetActive(value: false);
			_900.SetActive(value: false);
			_1000.SetActive(value: false);
			_1100.SetActive(value: false);
		}
		if (VehicleSelect.iD == 4)
		{
			_700.SetActive(value: false);
			_300.SetActive(value: false);
			_500.SetActive(value: false);
			_800.SetActive(value: true);
			_900.SetActive(value: false);
			_1000.SetActive(value: false);
			_1100.SetActive(value: false);
		}
		if (VehicleSelect.iD == 5)
		{
			_700.SetActive(value: false);
			_300.SetActive(value: false);
			_500.SetActive(value: false);
			_800.SetActive(value: false);
			_900.SetActive(value: true);
			_1000.SetActive(value: false);
			_1100.SetActive(value: false);
		}
		if (VehicleSelect.iD == 6)
		{
			_700.SetActive(value: false);
			_300.SetActive(value: false);
			_500.SetActive(value: false);
			_800.SetActive(value: false);
			_900.SetActive(value: false);
			_1000.SetActive(value: true);
			_1100.SetActive(value: false);
		}
		if (VehicleSelect.iD == 7)
		{
			_700.SetActive(value: false);
			_300.SetActive(value: false);
			_500.SetActive(value: false);
			_800.SetActive(value: false);
			_900.SetActive(value: false);
			_1000.SetActive(value: false);
			_1100.SetActive(value: true);
		}
	}
}
