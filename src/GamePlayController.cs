/*
 * Runs the gameplay scene. Start instantiates the level picked by MainMenuController.levelToLoad
 * and applies the saved sound setting. Other scripts then reach the panels through the static
 * instance: button clicks are routed by name, and winning can unlock the next level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GamePlayController : MonoBehaviour {
	public static GamePlayController instance;
	public static int levelToLoad;

	public GameObject[] levels;
	public GameObject fadeInOutPanel;

	public GameObject winPanel;
	public GameObject losePanel;
	public GameObject pausePanel;
	public GameObject gamePlaypanel;
	public GameObject objectivePanel;
	public GameObject briefcase;
	int dialogueIndex = 0;

	void Awake () {
	// Set in Awake so other scripts' Start methods can already use it. A later-awaking controller
	// would replace it.
	instance = this;
	}
	// Use this for initialization
	void Start () {
		Debug.Log (MainMenuController.levelToLoad);
		if (MainMenuController.levelToLoad == 2) {
			briefcase.SetActive (true);
		}
		CustomStart ();
	}

	void assigningDelegates()
	{
	}
	void CustomStart()
	{
		// levelToLoad is one-based, so level 1 instantiates levels[0]. A value of 0, or one past
		// the array length, throws.
		Instantiate (levels [MainMenuController.levelToLoad - 1]);


		// A stored value of 0 means sound on. Any other value mutes.
		if (PlayerPrefs.GetInt (PP.SoundPrefs) == 0) {
			AudioListener.volume = 1f;
		} else {
			AudioListener.volume = 0f;
		}




	}

	public void showFadeInOut()
	{
		fadeInOutPanel.SetActive (true);
		StartCoroutine (TurnOffFadeInOutPanel (1.5f));
	}
	public void UserControllsOnOff(int OnOff)
	{
		// 0 shows the gameplay panel and 1 hides it. Other values change nothing.
		if (OnOff == 0) {
			gamePlaypanel.SetActive (true);

		} else if (OnOff == 1) {
			gamePlaypanel.SetActive (false);
		}
	}
	// Update is called once per frame
	void Update () {

	}

	#region palaneRelatedFunctions

	IEnumerator TurnOffFadeInOutPanel(float waitTime)
	{
		// WaitForSeconds uses scaled time, so while paused at timeScale 0 the fade panel stays on.
		yield return new WaitForSeconds (waitTime);
		fadeInOutPanel.SetActive (false);


	}

	public void ShowBeforeWinPanel()
	{
	}
	public void ShowWinPanel()
	{
		
		AudioListener.volume = 0;
 		// Unlocks the next level only when this level is the furthest unlocked and below 20.
 		// Stored 5 while playing 5 becomes 6, but replaying level 3 changes nothing.
 		if (PlayerPrefs.GetInt (PP.levelLockPrefs) == MainMenuController.levelToLoad && PlayerPrefs.GetInt (PP.levelLockPrefs) < 20) {
			PlayerPrefs.SetInt (PP.levelLockPrefs, PlayerPrefs.GetInt (PP.levelLockPrefs) + 1);
		}
		winPanel.SetActive (true);



	}
	
	public void gamePlayButtonClicks(Button B)
	{
		// Routes by the clicked Button's GameObject name. Unknown names do nothing.
		switch (B.name) {
		case "restart":
			AdManagerNew.VideoAds ();
			MainMenuController.isCommingFromGamePlay = true;
			SceneManager.LoadScene ("mainmenu");
			break;
		case "retry":
			AdManagerNew.VideoAds ();
			MainMenuController.isCommingFromGamePlay = true;
			SceneManager.LoadScene ("mainmenu");
			break;
		case "pause":
			pausePanel.SetActive (true);
			Time.timeScale = 0;
			AudioListener.volume = 0;
			break;

		case "resume":
			pausePanel.SetActive (false);
			Time.timeScale = 1;
			if (PlayerPrefs.GetInt (PP.SoundPrefs) == 0) {
				AudioListener.volume = 1f;
			} else {
				AudioListener.volume = 0f;
			}
			break;
		case "levels":
			AdManagerNew.VideoAds ();
			MainMenuController.isCommingFromGamePlay = true;
			SceneManager.LoadScene ("mainmenu");
			break;
		case "home":
			AdManagerNew.VideoAds ();
			SceneManager.LoadScene ("mainmenu");
			break;

		case "next":
			AdManagerNew.VideoAds ();
			MainMenuController.isCommingFromGamePlay = true;
			SceneManager.LoadScene ("mainmenu");
			break;
		}
	}

		public void showObjectivePanel(string showText){
		// Plays clip dialogueIndex, then advances it, so clips follow the order messages are shown.
		LevelController.instance.playDialogueAudio (dialogueIndex);
		dialogueIndex++;
		objectivePanel.SetActive (true);
		objectivePanel.transform.GetChild (0).GetComponent<TextTyper> ().SetTypeWriterText (showText);

	}
	public void hideObjectivePanel(){
		objectivePanel.SetActive (false);
	}

	#endregion

}
