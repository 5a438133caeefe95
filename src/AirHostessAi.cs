/*
 * Walks a NavMeshAgent toward PositionToReach while FollowMode is on. Within half a unit it stops
 * and plays idle, sets the Animator's Take flag a second later, and shows the ticket a second
 * after that.
 */
using UnityEngine;
using UnityEngine.AI;

public class AirHostessAi : MonoBehaviour {
	private NavMeshAgent agent;
	/// <summary>
	/// This flag makes the arrival sequence get scheduled only once. Nothing here sets it back to
	/// true.
	/// </summary>
	private bool objectMoving = true;
	public Transform PositionToReach;
	public bool FollowMode = false;
	float Distance = 0.0f;


	public GameObject ticket;

	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent> ();
	}
	public void idleAnim(){
		gameObject.GetComponent<Animator> ().Play ("idle");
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

		// Each frame spent out of range re-aims the agent at the target's current position, so a
		// moving target is still tracked.
		if (Distance< 0.5f) {


			if (objectMoving) {
				gameObject.GetComponent<Animator> ().Play ("idle");
				Invoke ("playTakeAnimPlay", 1.0f);
				objectMoving = false;
			}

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
			Invoke ("ticketActive", 1.0f);
	
	}
	void ticketActive()
	{
		try{
			ticket.SetActive (true);
		}catch{
		}

	}
}
