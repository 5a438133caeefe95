/*
 * Holds one line of cut-scene text and shows it by closing and reopening the objective panel.
 */
using UnityEngine;

public class CutSceneMessage : MonoBehaviour {
	public string messageToShow;

	void Start () {

	}
	public void showMessageOnDialogue(){
		GamePlayController.instance.hideObjectivePanel ();
		GamePlayController.instance.showObjectivePanel (messageToShow);
	}
	void Update () {
	
	}
}
