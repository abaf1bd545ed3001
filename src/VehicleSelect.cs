using UnityEngine;

public class VehicleSelect : MonoBehaviour {

	public static VehicleSelect _static;
	// The vehicle shown: 0 none, 1-7 the displays of ModeSelection.
	public static int iD;

	void Awake () {
		_static = this;
	}

	// Car select opens on the first vehicle.
	public void abc () {
		iD = 1;
	}
}
