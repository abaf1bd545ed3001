using UnityEngine.UI;
using UnityEngine;

public class gamecomplete : MonoBehaviour {

    public static int CoinsDetection=0;
    public GameObject Map_;
    public GameObject JoySticks_;//Fast access to the joystick

    void Start()
    {
        // How many coins at the start?
        CoinsDetection = PlayerPrefs.GetInt("Coins", 0);

    }

	void OnEnable () {
        KilledCount.KilledPeople = 0;
        // Unlock the next level if it is not unlocked yet
        if(PlayerPrefs.GetInt("Active_Levels",1) <= PlayerPrefs.GetInt("_levels"))
        {
            // Finishing level 3 stores 4, so the check above fails if the screen opens again.
            PlayerPrefs.SetInt("Active_Levels", PlayerPrefs.GetInt("_levels", 1)+1);
            PlayerPrefs.SetInt("_levelsUnlock", PlayerPrefs.GetInt("_levelsUnlock") + 1);
        }

        //Hide the map and the player joystick
        Map_.SetActive(false);
        // Looked up while still active, because tag search skips inactive objects. OnDisable uses
        // this stored reference to show it again.
        JoySticks_ = GameObject.FindGameObjectWithTag("JoyStick");
        JoySticks_.SetActive(false);

        // Give the player 100 coins 
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins", 0) + 100);
        CoinsDetection = PlayerPrefs.GetInt("Coins", 0);
    }

    void OnDisable()
    {
        Map_.SetActive(true);
        JoySticks_.SetActive(true);

    }

     


}
