/*
 * Walks a NavMeshAgent character toward a target while FollowMode is set, playing a walk
 * animation. On arrival it stops the agent, sets Idle and, 4.5 seconds later, sets Give.
 */
using UnityEngine;
using UnityEngine.AI;

public class PassangerAI : MonoBehaviour {


    UnityEngine.AI.NavMeshAgent agent;

    public Transform PositionToReach;
    public bool FollowMode;

    float Distance;
    bool objectIsMoving = true;


    // Use this for initialization
    void Start () {
        
        agent = GetComponent<NavMeshAgent>();
    }
	
	// Update is called once per frame
	void Update ()
    {
	    if (FollowMode)
        {
            FollowModeMovementFunc();
        }
	}

    void FollowModeMovementFunc()
    {
        Distance = Vector3.Distance(transform.position, PositionToReach.position);

        // Arrival means within 0.5 units; beyond that, the walk resumes every frame toward the
        // target's current position.
        if (Distance < 0.5)
        {
            // objectIsMoving is cleared once the Invoke is queued, so it is queued only once.
            if(objectIsMoving == true)
            {
                agent.isStopped = true;
                gameObject.GetComponent<Animator>().SetBool("Idle",true);
                // objectIsMoving is never set back to true, so Give is scheduled only on the first
                // arrival.
                Invoke("playGiveAnimPlay",4.5f);
                objectIsMoving = false;
            }
        }
        else
        {
            gameObject.GetComponent<Animator>().Play("Walk");
            agent.isStopped = false;
            agent.SetDestination(PositionToReach.position);
        }
    }


    void playGiveAnimPlay()
    {
        gameObject.GetComponent<Animator>().SetBool("Give", true);
    }

}
