using UnityEngine;

public class PlayerHealthbar : MonoBehaviour {

	// Full health is 1000; PlayerPick's health boxes refill it.
	public static float playerHealth = 1000;
}
