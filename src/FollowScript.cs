/*
 * Walks a NavMeshAgent to PositionToReach, and within half a unit stops, plays idle and sets the
 * Animator's Take flag one second later.
 */
using UnityEngine;
using UnityEngine.AI;

public class FollowScript : MonoBehaviour {
	private NavMeshAgent agent;
	public Transform PositionToReach;
	/// <summary>
	/// Private and true from the start, so following begins on the first Update and can't be
	/// switched off from outside.
	/// </summary>
	private bool FollowMode = true;
	float Distance = 0.0f;
	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent> ();
	}
	void FollowModeMovementFunc()
	{
		Distance = Vector3.Distance (gameObject.transform.position, PositionToReach.position);

		if (Distance< 0.5f) {
			gameObject.GetComponent<Animator> ().Play ("idle");
			Invoke ("playTakeAnimPlay",1.0f);

			agent.isStopped = true;
		} else {
			gameObject.GetComponent<Animator> ().Play ("Walk");
			agent.isStopped = false;
			agent.SetDestination (PositionToReach.position);
		}
	}
	void playTakeAnimPlay()
	{
		gameObject.GetComponent<Animator> ().SetBool ("Take", true);
	}
	void Update () {
		if (FollowMode) {
			FollowModeMovementFunc ();	
		}
	}
}
