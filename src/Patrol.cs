using UnityEngine;

/// <summary>
/// Walks its object from waypoint to waypoint, in a loop, while patrolling is on.
/// </summary>
public class Patrol : MonoBehaviour {
	public Transform[] points;
	public float speed = 2f;
	bool patrolling = true;
	int destPoint;

	public void PatrolOff()
	{
		patrolling = false;
	}

	public void PatrolOn()
	{
		patrolling = true;
	}

	void Update () {
		if (patrolling == false || points.Length == 0) {
			return;
		}
		Vector3 toPoint = points [destPoint].position - transform.position;
		float step = speed * Time.deltaTime;
		if (toPoint.magnitude <= step) {
			transform.position = points [destPoint].position;
			destPoint = (destPoint + 1) % points.Length;
		} else {
			transform.position += toPoint.normalized * step;
		}
	}
}
