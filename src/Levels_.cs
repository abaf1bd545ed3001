using UnityEngine;

public class Levels_ : MonoBehaviour {

	// The chosen level, counting from 1; the first level until a level button is pressed.
	public static int LevelNum = 1;
}
