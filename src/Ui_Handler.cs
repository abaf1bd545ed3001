/*
 * Awake stores the instance statically, so other scripts reach onOff.
 */
using UnityEngine;

public class Ui_Handler : MonoBehaviour {

	public static Ui_Handler _ui_handler;
	public GameObject onOff;

	void Awake () {
		_ui_handler = this;
	}
}
