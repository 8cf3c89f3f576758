using UnityEngine;



// A third-person camera intended for use in a shooter game.
// The user controls the camera using the mouse in the editor
// and with touch input on devices.
// The camera also moves an invisible aim target, which is
// used to control the direction a weapon is aimed.
public class ShooterCamTouch : MonoBehaviour
{
       
	
	// Settings
	public Transform player;
	public Transform aimTarget;
	public Texture reticle;
	public float smoothingTime = 0.5f;
	public Vector3 pivotOffset = new Vector3(1.3f, 0.4f, 0.0f);
	public Vector3 camOffset = new Vector3(0.0f, 0.7f, -2.4f);
	public Vector3 closeOffset = new Vector3(0.35f, 1.7f, 0.0f);
	public float horizontalAimingSpeed = 270.0f;
	public float verticalAimingSpeed = 270.0f;
	public float maxVerticalAngle = 80.0f;
	public float minVerticalAngle = -80.0f;
	public float mouseSensitivity = 0.1f;
	
	
	// Private vars
	float angleH;
	float angleV;
	Transform cam;
	LayerMask mask;
	Vector3 smoothPlayerPos;
	float maxCamDist = 1;

	// Use this for initialization
	
	void Start()
	{
		//grab the LayerMask that corresponds to the player's layer
		mask = 1 << player.gameObject.layer;
		//add the Ingore Raycast layer to it
		mask |= (1 << LayerMask.NameToLayer("Ignore Raycast"));
		//invert it  to get the mask to use for the camera collision ray cast
		mask = ~ mask;
		cam = transform;
		smoothPlayerPos = player.position;
		maxCamDist = 3;
		
	}
	
	//----------------------------------Mobile Controls Stats----------------------------
	float TouchH = 0;
	float TouchV = 0;
	string rightFingerID = string.Empty;
	public float rightHorizontalInput;
	public float rightVerticalInput;
	//---------------------------------------------------


	
	// Update is called once per frame
	void Update()
	{
		if (Time.deltaTime == 0 || Time.timeScale == 0 || player == null) return;

		// Only the Windows editor reads mouse and axes. Every other platform, other editors
		// included, uses touch.
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			angleH += Mathf.Clamp(Input.GetAxis("Mouse X") + Input.GetAxis("Horizontal2"), 
			                      -1.0f, 1.0f) * horizontalAimingSpeed * Time.deltaTime;
			angleV += Mathf.Clamp(Input.GetAxis("Mouse Y") + Input.GetAxis("Vertical2"), 
			                      -1.0f, 1.0f) * verticalAimingSpeed * Time.deltaTime;
		}
		else
		{
			for (var i = 0; i < Input.touchCount; i++) 
			{
				int ignore = 0;
				if (Input.GetTouch(i).phase == TouchPhase.Began)
				{
					// A touch becomes the aim finger only if it starts on the right half and no
					// finger is held yet. An empty string means no finger.
					if (Input.GetTouch(i).position.x > Screen.width / 2 && rightFingerID == string.Empty)
					{
						rightFingerID = Input.GetTouch(i).fingerId.ToString();
					}
				}
				
				if ((Input.GetTouch(i).phase == TouchPhase.Moved || Input.GetTouch(i).phase == TouchPhase.Stationary))
				{
					if (Input.GetTouch(i).position.x > Screen.width / 2 && int.TryParse(rightFingerID, out ignore))
					{
						if (Input.GetTouch(i).fingerId == int.Parse(rightFingerID))
						{
							// Lerp from zero scales the drag. At a 0.02 s step t is 0.6, so a
							// 10-pixel move gives 6, which is clamped to 1 and turns 5.4 degrees.
							// Current touch pos
							rightVerticalInput = Mathf.Lerp(0.0f, Input.GetTouch(i).deltaPosition.y, Time.deltaTime * 30);
							rightHorizontalInput = Mathf.Lerp(0.0f, Input.GetTouch(i).deltaPosition.x, Time.deltaTime * 30);
							
							angleH += Mathf.Clamp(rightHorizontalInput, -1.0f, 1.0f) * horizontalAimingSpeed * Time.deltaTime;
							angleV += Mathf.Clamp(rightVerticalInput, -1.0f, 1.0f) * verticalAimingSpeed * Time.deltaTime;
							
							
						}
					}
				}
				
				if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)
				{
					if (int.TryParse(rightFingerID, out ignore))
					{
						if (Input.GetTouch(i).fingerId == int.Parse(rightFingerID) && rightFingerID != string.Empty)
						{
							rightHorizontalInput = 0;
							rightVerticalInput = 0;
							rightFingerID = string.Empty;
						}
					}
				}
			}
		}
		// Set aiming vertical rotation
		angleV = Mathf.Clamp(angleV, minVerticalAngle, maxVerticalAngle);
		// Distance aimTarget is away from camera
		float distAim = (aimTarget.position - cam.position).magnitude;
		// Find camera rotation
		Quaternion camYRotation = Quaternion.Euler(- angleV, angleH, 0);
		Quaternion aimRotation = Quaternion.Euler(0, angleH, 0);
		cam.rotation = camYRotation;
		// Interpolate the player's position
		smoothPlayerPos = Vector3.Lerp(smoothPlayerPos, player.position, smoothingTime * Time.deltaTime);
		// Position camera
		smoothPlayerPos.x = player.position.x;
		smoothPlayerPos.z = player.position.z;
		
		Vector3 relativeCamPos = smoothPlayerPos + aimRotation * pivotOffset + camYRotation * camOffset;
		Vector3 endPoint = player.position + aimRotation * closeOffset;
		// Determine the distance fromthe player that the camera can get
		// Interpolate it
		float pivotToCamDist = Vector3.Distance(relativeCamPos, endPoint);
		// Eases back out toward the full distance after a hit has pulled the camera in.
		maxCamDist = Mathf.Lerp(maxCamDist, pivotToCamDist, 5 * Time.deltaTime);
		
		RaycastHit hit;
		Vector3 dir = (relativeCamPos - endPoint) / pivotToCamDist;
		float bufferDist = 0.3f; // Distance from geometry
		
		// Check for camera geometry collision
		if (Physics.Raycast(endPoint, dir, out hit, maxCamDist + bufferDist, mask))
		{
			// Keeps the camera 0.3 away from the surface it would hit.
			maxCamDist = hit.distance - bufferDist;
		}
		// Do set the camera's position
		cam.position = endPoint + dir * maxCamDist;
		
		// Determine the target for the player to aim towards
		float aimTargetDist;
		if (Physics.Raycast(cam.position, cam.forward, out hit, 100, mask))
		{
			// The target sits just past the surface hit. With no hit within 100 it stays at least
			// 5 ahead.
			aimTargetDist = hit.distance + 0.05f;
		}
		else
		{
			aimTargetDist = Mathf.Max(5, distAim);
		}
		aimTarget.position = cam.position + cam.forward * aimTargetDist;
	}
	
	void OnGUI()
	{
		// No reticle before time starts or while paused.
		if (Time.time == 0 || Time.timeScale == 0) return;
		GUI.DrawTexture(new Rect(Screen.width / 2 - (reticle.width * 0.5f), 
		                         Screen.height / 2 - (reticle.height * 0.5f), 
		                         reticle.width, reticle.height), reticle);
	}
}
