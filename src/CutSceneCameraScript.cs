/*
 * Entering a "US"-tagged trigger shows the win panel or advances the scene, depending on gameWin.
 * A "message"-tagged trigger shows its own text.
 */
using UnityEngine;

public class CutSceneCameraScript : MonoBehaviour {

	public bool gameWin;

	void Start () {
	
	}
	

	void Update () {
	
	}
	void OnTriggerEnter(Collider C)
	{
		if (C.gameObject.tag == "US") {
			if (gameWin) {
				GamePlayController.instance.ShowWinPanel ();
			} else {
				LevelController.instance.UpdateScene ();


			}
		}
		if (C.gameObject.tag == "message") {
			C.gameObject.GetComponent<CutSceneMessage> ().showMessageOnDialogue ();
		}
	}
}
