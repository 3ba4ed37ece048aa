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
		Vector3 yol = points [destPoint].position - transform.position;
		float adim = speed * Time.deltaTime;
		if (yol.magnitude <= adim) {
			transform.position = points [destPoint].position;
			destPoint = (destPoint + 1) % points.Length;
		} else {
			transform.position += yol.normalized * adim;
		}
	}
}
