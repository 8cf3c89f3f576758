/*
 * Once PlayerPick.Gate_bool is true, rotates this object about its local Z axis each frame at
 * visualSlowSpeed degrees per second.
 */
using UnityEngine;



public class RightBarrier : MonoBehaviour
{   
    public float delta;
    Transform t;
    public float visualSlowSpeed = 6;
    public int framePerVisualRotation = 1;
    Vector3 axis;
    void Start()
    {
		t=transform;
        axis = new Vector3(0, 0, 1);
    }
    // Update is called once per frame
	
	// Release the barrier when it is needed
    void Update()
    {   

        if (PlayerPick.Gate_bool == true)
        {

            delta = Time.deltaTime * visualSlowSpeed;

            // A paused frame gives a zero delta and rotates nothing.
            if (delta > 0)
            {
                // Compares the quaternion's z component, not an angle in degrees. Turning stops
                // once it drops below -0.0015.
                if (t.rotation.z >= -0.0015)
                {
                    t.Rotate(axis * (-visualSlowSpeed * Time.deltaTime));
                }

            }

        }
    }
 
}
