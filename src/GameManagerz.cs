using UnityEngine;

public class GameManagerz : MonoBehaviour {

	// Set by PlayerPick when the player reaches the hostage.
	public static bool Mission_Success;
}
