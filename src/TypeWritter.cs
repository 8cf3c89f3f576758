/*
 * Reveals a fixed message one more character every 0.05 seconds in Update. OnGUI draws the text
 * typed so far with custom style 13 of the assigned skin, and sizes that style from the screen
 * width.
 */
using UnityEngine;

public class TypeWritter : MonoBehaviour {
	
	private string typedText;
	private int pos;
	/// <summary>
	/// Time of the last revealed character; starting at 0, the first letter appears once Time.time
	/// reaches 0.05.
	/// </summary>
	public float currentTime;
	public GUISkin guiSkin; // the guiSkin file
	string output = "Breaking News:\n The president's daughter has been kidnapped.\nThe kidnappers are demanding a huge amount of ransom.\n\n Officer Riley:\n Let me not die ingloriously and without a struggle! I'm going to find those hidebound terrorists and bring back the president's daughter.";

    private void Update()
    {

        // Print the letters one by one
        if (Time.time >= currentTime + 0.05f)
        {
            // After pos reaches output.Length, Substring returns the whole string, this test fails
            // and pos stops growing.
            if (typedText != output) // Continue until the output is fully typed
            {
                pos++;
                currentTime = Time.time;
                typedText = output.Substring(0, pos);
            }
        }
    }
	//Show message with GUI
	void OnGUI()
	{
		GUI.skin=guiSkin;
		// Recomputed on every GUI event, so a resize takes effect at once; at 1920 pixels wide the
		// integer division gives a font size of 50.
		guiSkin.customStyles[13].fontSize = Screen.width / 38;
		guiSkin.customStyles[13].fixedWidth = Screen.width / 1.8f;
		guiSkin.customStyles[13].fixedHeight =  Screen.width / 3f;
		GUI.Label(new Rect(Screen.width * 0.18f, Screen.height * 0.205f, Screen.width * 0.2f, Screen.height * 0.2f), typedText, guiSkin.customStyles[13]);	
	}
}
