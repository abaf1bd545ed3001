/*
 * Awake stores the instance statically, so other scripts reach PauseButton.
 */
using UnityEngine;

public class JoystickOffOn : MonoBehaviour {

	public static JoystickOffOn _Joy;
	public GameObject PauseButton;

	void Awake () {
		_Joy = this;
	}
}
