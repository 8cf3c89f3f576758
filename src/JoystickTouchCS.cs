using UnityEngine;



// A touch joystick for the player.
// A finger that begins on the left half of the screen moves the player;
// a finger on the right half turns it.
public class JoystickTouchCS : MonoBehaviour
{
	// Distance in pixels that a left finger moves from where it began for full input.
	float radius = 100.0f;

	public float leftHorizontalInput;
	public float leftVerticalInput;
	public float rightHorizontalInput;

	// -1 means no finger.
	int leftFingerID = -1;
	int rightFingerID = -1;
	Vector2 leftStart;

	void Update()
	{
		for (var i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			bool ended = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
			if (touch.phase == TouchPhase.Began)
			{
				if (touch.position.x > Screen.width / 2)
				{
					rightFingerID = touch.fingerId;
				}
				else
				{
					leftFingerID = touch.fingerId;
					leftStart = touch.position;
				}
			}

			if (touch.fingerId == leftFingerID)
			{
				// Offset from where the finger began, over the radius.
				leftHorizontalInput = ended ? 0 : Mathf.Clamp((touch.position.x - leftStart.x) / radius, -1.0f, 1.0f);
				leftVerticalInput = ended ? 0 : Mathf.Clamp((touch.position.y - leftStart.y) / radius, -1.0f, 1.0f);
				if (ended) leftFingerID = -1;
			}
			else if (touch.fingerId == rightFingerID)
			{
				// Horizontal drag in this frame.
				rightHorizontalInput = ended ? 0 : Mathf.Clamp(touch.deltaPosition.x, -1.0f, 1.0f);
				if (ended) rightFingerID = -1;
			}
		}
	}
}
