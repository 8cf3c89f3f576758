/*
 * Draws an immediate-mode main menu in OnGUI, switching between main, settings, help and
 * exit-confirmation screens through bool flags that its buttons set and clear. Sound and music
 * choices are stored in PlayerPrefs as the strings "True" and "False". Every click sound is played
 * only while "Sound Status" reads "True". Update toggles the exit prompt on Escape, and while it
 * is open it replaces all other screens. A box near the bottom blinks between two skin styles
 * through delayed Invoke calls to Offlight and Onlight.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MenuScriptz : MonoBehaviour {
	
	/// <summary>
	/// Screen flags, each tested in its own block in OnGUI; the buttons keep at most one of
	/// isMainMenu, isSetting and isMainMenuHelp true at a time.
	/// </summary>
	private bool isMainMenu ;
	private bool isSetting;
	private bool isGamePlay;
	private bool isMainMenuHelp;
	/// <summary>
	/// While true, OnGUI draws only the exit prompt.
	/// </summary>
	private bool isQuit;
	
	public Texture2D mainMenuBG;
	public Texture2D helpText;
	public GUISkin mySkin;
	public AudioClip btn_click;
	private AudioSource [] allAudioSources ;
	public GameObject  musicOff;
	/// <summary>
	/// Selects customStyles[5] when true and customStyles[6] when false for the blinking box.
	/// </summary>
	bool Light_Off = true;
	
	
	void Awake(){
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		
		
	}
	void Start ()
	{
		// Only an exact "False" stays off, so a missing key or any other stored value is rewritten
		// as "True" and sound effects start enabled.
		if (PlayerPrefs.GetString ("Sound Status") == "False") {
			PlayerPrefs.SetString ("Sound Status", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("Sound Status", "True");
			PlayerPrefs.Save ();
		}
		
		
		isMainMenu = true;
		isSetting = false;
		
	}
	
	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			isQuit = !isQuit;
			if(PlayerPrefs.GetString("Sound Status") == "True")
			{
				// Scales the clip's volume by 20 and plays it on this GameObject's own AudioSource
				// through the legacy audio property.
				audio.PlayOneShot(btn_click ,20);
			}
		}
	}
	
	
	
	void  OnGUI()
	
	{
		GUI.skin = mySkin;
		
		// Font sizes follow screen width by integer division; at 1920 pixels wide, style 15 gets
		// 50 (1920/38) and style 16 gets 106 (1920/18).
		mySkin.customStyles[15].fontSize = Screen.width / 38;
		mySkin.customStyles[16].fontSize = Screen.width / 18;
		
		if(!isQuit){		
			
			if (isSetting) {
				
				GUI.Box (new Rect (0, 0, Screen.width * 0.5f, Screen.height * 1f), string.Empty, mySkin.customStyles [12]);
				
				
				GUI.Label (new Rect (Screen.width * 0.18f, Screen.height * 0.205f, Screen.width * 0.2f, Screen.height * 0.2f), 
				           "Settings",mySkin.customStyles[15]);// Setting.
				
				// Unlike "Sound Status", this key is not set in Start, so a missing value shows
				// the style [10] button, and pressing it stores "True" and hides musicOff.
				string tmpMusic = PlayerPrefs.GetString ("Music On");
				
				if (tmpMusic == "True") {
					
					if (GUI.Button (new Rect (Screen.width * 0.04f, Screen.height * 0.49f, Screen.width * 0.157f, Screen.height * 0.07f), 
					                string.Empty, mySkin.customStyles [11])) {
						
						PlayerPrefs.SetString ("Music On", "False");
						musicOff.SetActive (true);
						
						if (PlayerPrefs.GetString ("Sound Status") == "True") {
							audio.PlayOneShot (btn_click, 20);
						}
						
					}
					
				} else {
					
					if (GUI.Button (new Rect (Screen.width * 0.04f, Screen.height * 0.49f, Screen.width * 0.17f, Screen.height * 0.07f), 
					                string.Empty, mySkin.customStyles [10])) {
						
						PlayerPrefs.SetString ("Music On", "True");
						musicOff.SetActive (false);
						if (PlayerPrefs.GetString ("Sound Status") == "True") {
							audio.PlayOneShot (btn_click, 20);
						}
						
					}
					
				}
				
				
				// .........................Btn Sound Effect......................//
				
				string tmpEffect = PlayerPrefs.GetString ("Sound Status");
				
				if (tmpEffect == "True") {
					
					if (GUI.Button (new Rect (Screen.width * 0.04f, Screen.height * 0.585f, Screen.width * 0.157f, Screen.height * 0.07f), 
					                string.Empty, mySkin.customStyles [7])) {
						
						// The preference is already "False" when the check below runs, so turning
						// effects off plays no click, while turning them on does.
						PlayerPrefs.SetString ("Sound Status", "False");
						
						if (PlayerPrefs.GetString ("Sound Status") == "True") {
							audio.PlayOneShot (btn_click, 20);
						}
						
					}
					
				} else {
					
					if (GUI.Button (new Rect (Screen.width * 0.04f, Screen.height * 0.585f, Screen.width * 0.17f, Screen.height * 0.07f), 
					                string.Empty, mySkin.customStyles [8])) {
						
						PlayerPrefs.SetString ("Sound Status", "True");
						
						if (PlayerPrefs.GetString ("Sound Status") == "True") {
							audio.PlayOneShot (btn_click, 20);
						}
						
					}
					
				}
				
				if (GUI.Button (new Rect (Screen.width * 0.04f, Screen.height * 0.68f, Screen.width * 0.12f, Screen.height * 0.06f), 
				                string.Empty, mySkin.customStyles [9])) {
					
					isSetting = false;
					isMainMenu = true;
					isMainMenuHelp = false;
					
					if (PlayerPrefs.GetString ("Sound Status") == "True") {
						audio.PlayOneShot (btn_click, 20);
					}
					
				}
				
			}
			
			if (isMainMenu) {
				
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), mainMenuBG);
				
				GUI.Label (new Rect (Screen.width * 0.05f, Screen.height * 0.13f, Screen.width * 0.3f, Screen.height * 0.3f), 
				           "Cop vs Gangstar\nGunner Brigade",mySkin.customStyles[16]);// Lable Name.
				
				// A single click starts the activity indicator, loads scene index 1 and then
				// requests the click sound.
				if (GUI.Button (new Rect (Screen.width * 0.04f, Screen.height * 0.49f, Screen.width * 0.1f, Screen.height * 0.07f), 
				                string.Empty, mySkin.customStyles [1])) {
					
					StartCoroutine (Load ());
					
					Application.LoadLevel(1);
					
					if (PlayerPrefs.GetString ("Sound Status") == "True") {
						audio.PlayOneShot (btn_click, 20);
					}
					
				}
				
				
				if (GUI.Button (new Rect (Screen.width * 0.04f, Screen.height * 0.76f, Screen.width * 0.1f, Screen.height * 0.07f), 
				                string.Empty, mySkin.customStyles [4])) {
					
					isMainMenuHelp = true;
					isMainMenu = false;
					isSetting = false;
					
					if (PlayerPrefs.GetString ("Sound Status") == "True") {
						audio.PlayOneShot (btn_click, 20);
					}
					
				}
				
				if (GUI.Button (new Rect (Screen.width * 0.04f, Screen.height * 0.67f, Screen.width * 0.19f, Screen.height * 0.07f), 
				                string.Empty, mySkin.customStyles [3])) {
					
					Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample%20Publisher&hl=en");
					if (PlayerPrefs.GetString ("Sound Status") == "True") {
						audio.PlayOneShot (btn_click, 20);
					}
					
				}
				
				if (GUI.Button (new Rect (Screen.width * 0.04f, Screen.height * 0.58f, Screen.width * 0.19f, Screen.height * 0.07f), 
				                string.Empty, mySkin.customStyles [2])) {
					
					isSetting = true;
					isMainMenu = false;
					isMainMenuHelp = false;
					
					
					if (PlayerPrefs.GetString ("Sound Status") == "True") {
						audio.PlayOneShot (btn_click, 20);
					}
					
				}
				
			}

			
			if (Light_Off) {
				
				GUI.Box (new Rect (Screen.width * 0.01f -40f, Screen.height * 0.72f, Screen.width * 0.42f, Screen.height * 0.3f), string.Empty, mySkin.customStyles [5]);
				
				
				
			} else {
				
				GUI.Box (new Rect (Screen.width * 0.01f -40f, Screen.height * 0.72f, Screen.width * 0.42f, Screen.height * 0.3f), string.Empty, mySkin.customStyles [6]);
				
			}
			
			
			
			// OnGUI can run several times per frame, so every pass schedules another pair of
			// calls; the many pending calls keep setting Light_Off false and back to true, which
			// makes the box alternate styles.
			Invoke ("Offlight", 1f);
			Invoke ("Onlight", 1.5f);
			
			
			if(isMainMenuHelp){
				
				print("Help ---");
				
				
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), helpText);
				
				// Any key press or click while help is shown returns to the main menu.
				if (Input.anyKeyDown) {
					isMainMenuHelp = false;
					isMainMenu = true;
					
					
					if (PlayerPrefs.GetString ("Sound Status") == "True") {
						audio.PlayOneShot (btn_click, 20);
					}
					
				}
				
				
			}
		}
		else{
			
			
			GUI.Box (new Rect (0, 0, Screen.width * 0.5f, Screen.height * 1f), string.Empty, mySkin.customStyles [12]);
			
			
			GUI.Label (new Rect (Screen.width * 0.12f, Screen.height * 0.205f, Screen.width * 0.2f, Screen.height * 0.2f), 
			           "Do You Want To Exit ?",mySkin.customStyles[15]);
			
			// Button style [13] quits the application; style [14] below only closes the prompt.
			if (GUI.Button (new Rect (Screen.width * 0.04f, Screen.height * 0.5f, Screen.width * 0.08f, Screen.height * 0.05f), 
			                string.Empty, mySkin.customStyles [13])) {
				
				Application.Quit();
				
				if (PlayerPrefs.GetString ("Sound Status") == "True") {
					audio.PlayOneShot (btn_click, 20);
				}
				
				
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.05f, Screen.height * 0.59f, Screen.width * 0.06f, Screen.height * 0.05f), 
			                string.Empty, mySkin.customStyles [14])) {
				
				isQuit = false;
				
				if (PlayerPrefs.GetString ("Sound Status") == "True") {
					audio.PlayOneShot (btn_click, 20);
				}
				
			}
			
		}
		
		
	}
	
	void  Offlight (){
		
		Light_Off = false;
		
	}
	
	void  Onlight (){
		
		Light_Off = true;
		
	}
	
	/// <summary>
	/// Sets the inverted large Android indicator style, starts the spinner, then waits zero
	/// seconds; nothing in this class stops the indicator.
	/// </summary>
	IEnumerator  Load (){
		
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedLarge);
		Handheld.StartActivityIndicator ();
		
		yield return new WaitForSeconds (0);
		
	}
	
	
}
