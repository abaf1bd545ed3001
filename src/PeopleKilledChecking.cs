/*
 * Updates the kill counter each frame. When kills equal the level target, it waits two seconds,
 * hides the pause controls and shows an interstitial ad if online, then opens the completion panel
 * two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using GUIAnimator;
public class PeopleKilledChecking : MonoBehaviour
{
	public UnityEngine.UI.Text KillingCounts;
	public int LevelKillNum;
	public GameObject CompletePanel;
	public GameObject ObjectiveText;
	public GameObject adsbreak;
	public static PeopleKilledChecking pkc;

	void OnEnable()
	{
		ObjectiveText.SetActive (true);
	}

	// Use this for initialization
	void Start ()
	{
		pkc = this;
	}
	
	void CompleteScenerio()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			MoPubManager.Show_Interstitial (MoPubManager.interstitial_GO);
			adsbreak.SetActive (true);
			Invoke ("complete", 2f);

		} else {
			Invoke ("complete", 2f);
		}
		JoystickOffOn._Joy.PauseButton.SetActive(false);
		Ui_Handler._ui_handler.onOff.SetActive(false);
	}

	public void complete()
	{
		// Hides the ad overlay whether or not it was shown.
		adsbreak.SetActive (false);
		CompletePanel.SetActive(true);
	}
	// Update is called once per frame
	void Update ()
	{
		KillingCounts.text = KilledCount.KilledPeople.ToString ();

		if (LevelKillNum == KilledCount.KilledPeople && KilledCount.Kill == true) {
			Invoke ("CompleteScenerio", 2f);
			// Clearing the flag stops Update from scheduling completion again on later frames.
			KilledCount.Kill = false;
		}
	}
}
