/*
 * Handles the player's trigger zones by tag. Entering a zone sets a flag, and the next Update acts
 * on that zone's tag. A gate tag sets a static flag and swaps its off and on screen objects. The
 * girl tag enables the patrol script and marks the mission as won. The health box tag refills
 * health and destroys the box. Sound plays only when the "Sound Status" preference is "True". Tags
 * not named in the switch clear the flag and do nothing else.
 */
using UnityEngine;

public class PlayerPick : MonoBehaviour {

	public AudioClip Pickup_sound;
	bool inTrigger = false; // Only picks up when inTrigger is true
	private Transform triggerObject;
	/// <summary>
	/// Static, so other scripts read them without a reference; RightBarrier polls Gate_bool. Start
	/// resets both, because static values outlive a scene reload.
	/// </summary>
	public static bool Gate_bool;
	public static bool Gate_bool2;
	public GameObject Off_Screen1;
	public GameObject ON_Screen1;
	public GameObject Off_Screen2;
	public GameObject ON_Screen2;
	public PatrolBehavior Girl_Script;
	public AudioClip GateOpen_sound;


	void Start () {
		Gate_bool = false;
		Gate_bool2 = false;

	}

	void OnTriggerEnter(Collider other)
	{
		inTrigger = true;
		// Only the last entered collider is remembered. Update acts on its tag once per entry.
		triggerObject=other.transform;

	}

	void OnTriggerExit(Collider other)
	{
		inTrigger = false;
	}
	// Happens after you pick an object up, the quests
	void Update()
	{
		if (inTrigger)
		{
			switch (triggerObject.tag)
			{
				case "MainGate":
					{
						Gate_bool=true;
						Off_Screen1.SetActive(false);
						ON_Screen1.SetActive(true);
						
						if (PlayerPrefs.GetString("Sound Status") == "True") {
							audio.PlayOneShot(GateOpen_sound, 10F);
						}
					}
					break;
				case "MainGate2":
					{
						Gate_bool2 =true;
						Off_Screen2.SetActive(false);
						ON_Screen2.SetActive(true);
						
						if (PlayerPrefs.GetString("Sound Status") == "True") {
							audio.PlayOneShot(GateOpen_sound, 10F);
						}
					}
					break;
					case "GirlArea":
					{
						Girl_Script.enabled = true;
						GameManagerz.Mission_Success = true;
						
						if (PlayerPrefs.GetString("Sound Status") == "True"){
							audio.PlayOneShot(Pickup_sound, 20F);
						}
					}
					break;
					case "Helathbox":
					{
						// Sets health to exactly 1000, e.g. 350 gives a difference of 650 and a
						// result of 1000; a value above 1000 is lowered to 1000.
						float Healthdifference = 1000 - PlayerHealthbar.playerHealth;
						PlayerHealthbar.playerHealth = PlayerHealthbar.playerHealth + Healthdifference;
						
						if (PlayerPrefs.GetString("Sound Status") == "True"){
							audio.PlayOneShot(Pickup_sound, 20F);
						}
						
						
						Destroy(triggerObject.gameObject);
					}
					break;


			}
			// Clearing here means standing in a gate zone runs its effects and sound only once,
			// not every frame.
			inTrigger = false;
		}

	}
}
