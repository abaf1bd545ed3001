/*
 * Counts a level timer down in seconds, shows it as minutes and seconds, and ends the level.
 * Running out of time triggers the fail screen, while WinLevel unlocks the next level and shows
 * the win panel; both end by pausing the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeRequiredScript : MonoBehaviour {
	public bool islevelfailed ;
	public Text timerLabel;
	public GameObject levelfailed ;
	public GameObject WinPanel;
	public float time;
	private int minutes;
	private int seconds;
	public int time2;
	public AudioSource btnSound;
	public AudioSource btnSound2;


	// Use this for initialization
	void Start () {
		timerLabel = GameObject.FindGameObjectWithTag("Timr").GetComponent<Text> ();
		islevelfailed = false;
	}

	
	// Update is called once per frame
	void Update () {
		if (gameObject.activeInHierarchy) {    
			timerLabel = GameObject.FindGameObjectWithTag("Timr").GetComponent<Text> ();
		}    
		
		if ( ! islevelfailed ) {
			time -= Time.deltaTime;
			// With time2 at 125, the label reads 2:05.
			minutes = (time2 /60);
			seconds = (time2 %60);
		}
		if ( time2 >= 0 && ! islevelfailed ) {
			time2 = (int)time;
			timerLabel.text = string.Format ("{0:0}:{1:00}", minutes, seconds);
		} 
		// Setting islevelfailed stops the countdown and makes this branch run once; the fail
		// screen appears 2.5 seconds later.
		if ( time2 < 0 && !islevelfailed ) {
			islevelfailed = true;
			Invoke("LevelFailed",2.5f);
		}
	}

	public void LevelFailed(){
		btnSound2.Play ();
		levelfailed.SetActive (true);
		Invoke ("timeScale", 1);
	}

    void cmplte()
    {
        PeopleKilledChecking.pkc.complete();
    }

	public void WinLevel(){
		islevelfailed = false;
		// When online, the interstitial plays and cmplte runs after 0.5 seconds.
		if (Application.internetReachability != NetworkReachability.NotReachable ) {
			MoPubManager.Show_Interstitial (MoPubManager.interstitial_GO);
			PeopleKilledChecking.pkc.adsbreak.SetActive(true);
            Invoke("cmplte", 0.5f);
		}
	
		// With LevelSelected 3, key Level4 is set to 1.
		int nextLevel = PlayerPrefs.GetInt ("LevelSelected") + 1;
		PlayerPrefs.SetInt ("Level" + nextLevel, 1);
		btnSound.Play ();

		WinPanel.SetActive (true);
		Invoke ("timeScale", 1);
	}
		void timeScale(){
		// A zero time scale makes Time.deltaTime zero, which freezes the countdown.
		Time.timeScale = 0;	
	}

}
