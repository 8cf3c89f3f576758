/*
 * Drives a CharacterController from touch-joystick input each frame: the right stick's horizontal
 * value turns the object, the left stick sets a local direction scaled by speed while grounded,
 * and gravity adds to the downward velocity every frame.
 */
using UnityEngine;

public class Player : MonoBehaviour {

	public GameObject joystick;
	private JoystickTouchCS joystickTouch;

	public float speed = 6.0f;
	private float gravity = 20.0f;
	private Vector3 moveDirection = Vector3.zero;

	void  Start ()
	{
		joystickTouch		=	joystick.GetComponent<JoystickTouchCS>();
	}

	void Update() {
		transform.Rotate(0,joystickTouch.rightHorizontalInput,0);
		CharacterController controller = GetComponent<CharacterController>();
		if (controller.isGrounded) {
			moveDirection = new Vector3(joystickTouch.leftHorizontalInput, 0, joystickTouch.leftVerticalInput);
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
		}
		moveDirection.y -= gravity * Time.deltaTime;
		controller.Move(moveDirection * Time.deltaTime);
	}
}
