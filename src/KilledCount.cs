using UnityEngine;

// Sits on each person in a level.
public class KilledCount : MonoBehaviour {

	public static int KilledPeople;
	// Set by each kill; PeopleKilledChecking clears it.
	public static bool Kill;

	// The vehicle hit this person.
	void OnCollisionEnter () {
		KilledPeople++;
		Kill = true;
	}
}
