using UnityEngine;

public class AirHostessStop : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Needs an AirHostessAi on the same object.
		gameObject.GetComponent<AirHostessAi> ().FollowMode = false;
		gameObject.GetComponent<AirHostessAi> ().idleAnim ();
		// Holds the hostess idle for five seconds before following starts.
		Invoke ("startMoving",5.0f);
	}
	void startMoving()
	{
		gameObject.GetComponent<AirHostessAi> ().FollowMode = true;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
