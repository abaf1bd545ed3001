/*
 * Loads an interstitial ad, shows only the level object picked by Levels_.LevelNum, and the next
 * button sets a static flag before loading the "Garage" scene.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public GameObject[] levels;
    public static bool NextButtonPressed = false;
    public static int LevelNumberOnNextButton;
	// Use this for initialization
	void Start () {
        MoPubManager.Load_Interstitial(MoPubManager.interstitial_GO);
		for (int i = 0; i<levels.Length ;i++) {
			levels[i].SetActive(false);
		}
	   // LevelNum counts from one, so level 1 activates levels[0].
	   levels [Levels_.LevelNum-1].SetActive (true);
    }
    public void NextButton()
    {
        // The flag is static, so it outlives this object after the scene load.
        NextButtonPressed = true;
        Application.LoadLevel("Garage");
    }

	// Update is called once per frame
	void Update () {
	
	}
}
