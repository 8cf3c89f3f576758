using UnityEngine;

/// <summary>
/// Walks its GameObject along its waypoints at a speed, round and round, while enabled.
/// </summary>
public class PatrolBehavior : MonoBehaviour {

	public Transform[] waypoints;
	public float speed = 2.0f;
	int current;

	void Update () {
		Vector3 toPoint = waypoints[current].position - transform.position;
		float step = speed * Time.deltaTime;
		if (toPoint.magnitude <= step) {
			transform.position = waypoints[current].position;
			current = (current + 1) % waypoints.Length;
		} else {
			transform.position = transform.position + toPoint / toPoint.magnitude * step;
		}
	}
}
