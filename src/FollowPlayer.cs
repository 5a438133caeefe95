/*
 * Keeps a NavMeshAgent trailing the Player-tagged object. It walks toward the player each frame,
 * and within 1.5 units it stops and plays idle.
 */
using UnityEngine;
using UnityEngine.AI;

public class FollowPlayer : MonoBehaviour {
	private NavMeshAgent agent;
	public Transform PositionToReach;
	private bool FollowMode = true;
	float Distance = 0.0f;


	// Use this for initialization
	void Start () {
		// Any inspector value is replaced here. Without a Player-tagged object, the lookup yields
		// null and reading .transform throws.
		PositionToReach = GameObject.FindGameObjectWithTag ("Player").transform;
		agent = GetComponent<NavMeshAgent> ();
	}

	// Update is called once per frame
	void Update () {
		if (FollowMode) {
			FollowModeMovementFunc ();	
		}
	}
	void FollowModeMovementFunc()
	{
		Distance = Vector3.Distance (gameObject.transform.position, PositionToReach.position);

		if (Distance< 1.5f) {
			gameObject.GetComponent<Animator> ().Play ("idle");
			agent.isStopped = true;
		} else {
			gameObject.GetComponent<Animator> ().Play ("Walk");
			agent.isStopped = false;
			agent.SetDestination (PositionToReach.position);
		}
	}
}
