/*
 * Runs one level: it places the player at a spawn marker, steps through intro scene objects with
 * fades, cycles objective texts, and advances a chain of checkpoints that a guidance arrow points
 * at. State is shared through the static instance and two indices, loadedSceneIndex and
 * winningCPIndex. UpdateScene first runs from Start with the index at 0, and later calls step
 * forward from there. After the last checkpoint, the closing text and the first after-scene object
 * are shown and controls come back on. Every step depends on GamePlayController.instance already
 * existing.
 */
using UnityEngine;

public class LevelController : MonoBehaviour {

    /// <summary>
    /// This is set in Start, so other scripts can reach this level only after Start has run.
    /// </summary>
    public static LevelController instance;

    public GameObject[] scenes;
    public GameObject[] afterScenes;

	public string[] objectiveTexts;
    public string[] winningCheckPointText;
	public GameObject[] winningCheckPoints;
    public string thankyouText;



    /// <summary>
    /// Index of the next scene to show; 0 means no intro has started, and it resets to 0 after the
    /// last scene.
    /// </summary>
    public int loadedSceneIndex = 0;
    public int winningCPIndex = 0;

    public GameObject player;
    public GameObject playerPosition;
    int objectiveTextCounter = 0;


    public Transform arrowLookAtGameObject;
    public GameObject arrowGameObject;
    

    public AudioClip[] voiceOvers;


    // Use this for initialization
    void Start () {
        instance = this;
        InitializingPlayerPosition();
        UpdateScene();    
    }

    void InitializingPlayerPosition()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        player.transform.position = playerPosition.transform.position;
        player.transform.rotation = playerPosition.transform.rotation;

        arrowGameObject = GameObject.FindGameObjectWithTag("Arrow");


        // The arrow starts on the first checkpoint, so winningCheckPoints must have at least one
        // entry.
        arrowLookAtGameObject = winningCheckPoints[0].transform;
    }

    // Update is called once per frame
    void Update ()
    {
        arrowGameObject.transform.LookAt(arrowLookAtGameObject.transform.position);
    }


    public void UpdateScene() {
        // The first call, from Start, shows scenes[0] without a fade; later calls fade and swap
        // scenes one second later, so the fade covers the change.
        if (loadedSceneIndex != 0)
        {
            GamePlayController.instance.showFadeInOut();
            Invoke("updatingSceneProcessFunc", 1f);
        }
        else
        {
            scenes[loadedSceneIndex].SetActive(true);
            GamePlayController.instance.UserControllsOnOff(1);
            loadedSceneIndex++;
           
        }
    }

    void updatingSceneProcessFunc()
    {
        // Example with 3 scenes: calls with the index at 1 and 2 swap to scenes 1 and 2; the next
        // call, with the index at 3, hides scene 2, turns controls off and starts the objective
        // cycle.
        if (loadedSceneIndex < scenes.Length)
        {
            scenes[loadedSceneIndex - 1].SetActive(false);
            scenes[loadedSceneIndex].SetActive(true);
            loadedSceneIndex++;
        }
        else
        {
            scenes[loadedSceneIndex-1].SetActive(false);
            GamePlayController.instance.UserControllsOnOff(0);
            loadedSceneIndex = 0;
            InvokeRepeating("LaunchObjectiveShowingFunc", 0f, 5f);
        }
    }

    void LaunchObjectiveShowingFunc()
    {
        // With 2 texts they appear at 0 s and 5 s; at 10 s the panel hides and the repeat stops.
        if (objectiveTextCounter < objectiveTexts.Length)
        {
            GamePlayController.instance.hideObjectivePanel();
            GamePlayController.instance.showObjectivePanel(objectiveTexts[objectiveTextCounter]);
            objectiveTextCounter++;
        }
        else
        {
            GamePlayController.instance.hideObjectivePanel();
            CancelInvoke("LaunchObjectiveShowingFunc");
        }
    }


    public void updateWinningPoint()
    {
        winningCheckPoints[winningCPIndex].SetActive(false);

        winningCPIndex++;

        if(winningCPIndex < winningCheckPoints.Length)
        {
            winningCheckPoints[winningCPIndex].SetActive(true);

            arrowLookAtGameObject = winningCheckPoints[winningCPIndex].transform;

            GamePlayController.instance.hideObjectivePanel();

            // The text shown belongs to the checkpoint just reached: reaching checkpoint 0
            // activates checkpoint 1 and shows winningCheckPointText[0].
            GamePlayController.instance.showObjectivePanel(winningCheckPointText[winningCPIndex-1]);
        }
        else
        {

            // Once past the last checkpoint, the level ends here instead.
            updatingAfterSceneProcessFunc();
        }
    }


    public void updatingAfterSceneProcessFunc()
    {
        GamePlayController.instance.hideObjectivePanel();

        GamePlayController.instance.showObjectivePanel(thankyouText);

        afterScenes[0].SetActive(true);

       

        GamePlayController.instance.UserControllsOnOff(1);
    }


    public void levelCompleted()
    {
        GamePlayController.instance.ShowWinPanel();
    }

    public void playDialogueAudio(int index)
    {
        // Needs an AudioSource on this object, and index must lie within voiceOvers.
        gameObject.GetComponent<AudioSource>().clip = voiceOvers[index];
        gameObject.GetComponent<AudioSource>().Play();
    }


}
