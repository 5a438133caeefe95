/*
 * Drives the main menu: it switches between the main, vehicle, mode and level selection panels,
 * buys vehicles with stored cash, toggles sound and loads the chosen level. Progress lives in
 * PlayerPrefs: cash, sound state, per-vehicle unlock flags and an unlocked-level count. Static
 * fields carry the selected vehicle, colour, mode and level into the next scene. Button handlers
 * dispatch on the clicked button's GameObject name, so those names must match the case labels
 * exactly. Start must run before any handler, since it fills the level button list and refreshes
 * cash and sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class MainMenuController : MonoBehaviour {

	public static MainMenuController mainmenucontrollerInstance;

    public GameObject mainMenuPanel;
    public GameObject levelSelectionPanel;
    public GameObject vehicleSelectionPanel;

    public GameObject modeSelection;
    public GameObject levelSelectionFree;

    public GameObject loadingPanel;
    public GameObject playButtonGO;
    public GameObject UnlockButtonGO;
    public GameObject priceBGGO;
    public GameObject notEnoughCashText;


    public static int selectedmode = 0;       //1=mode1   2=mode2

    public GameObject[] soundOn;


    public GameObject[] vehicleProperties;
    public int[] prices;


	public GameObject vehiclesGO;
	int vehicleCounter = 0;

    public GameObject vehicleLock;

	public Text cashText;
	public Text priceText;
    
    
	public GameObject levelsButtonsGameObject;
    public Button[] levelsButtonsList;

    /// <summary>
    /// Static, so it survives the scene load and scripts in the loaded scene can read the chosen
    /// level number.
    /// </summary>
    public static int levelToLoad;
    /// <summary>
    /// When this is true at Start, the menu opens on level selection instead of the tutorial, and
    /// Start then clears it.
    /// </summary>
    public static bool isCommingFromGamePlay = false;

    public static int SelectedVehicle;
    public static int SelectedColor;

    public GameObject[] tutorialsImages;
    int tutorialIndex = 0;



    // Use this for initialization
    void Start () {
		mainmenucontrollerInstance = this;
		// Restores normal time speed in case a previous scene left it changed.
		Time.timeScale = 1f;
		CustomStart ();
        if (isCommingFromGamePlay == true)
        {
            commingFromGamePlay();
            isCommingFromGamePlay = false;
        }
        else
        {
            InvokeRepeating("showTutorial", 0f, 3f);
        }
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",true);


    }

    void showTutorial()
    {
        // With tutorialIndex starting at 0, image 0 shows at 0 s and image 1 at 3 s; at 6 s all
        // images hide and the repeat stops, so tutorialsImages needs at least two entries.
        if (tutorialIndex >= 2)
        {
            CancelInvoke("showTutorial");
            foreach (GameObject temp in tutorialsImages)
            {
                temp.SetActive(false);
            }
            return;
        }
        tutorialsImages[tutorialIndex].SetActive(true);
        tutorialIndex++;
    }


	void CustomStart()
	 {
        //select level buttons

        levelsButtonsList = levelsButtonsGameObject.transform.GetComponentsInChildren<Button>();
        // This must come after levelsButtonsList is filled, because the unlock loop indexes into
        // it.
        levellockingUnlockingSystem();


        //SoundStuff
        if (PlayerPrefs.GetInt (PP.SoundPrefs) == 0) {
			// A stored 0, which is also what an unset key returns, means sound on at full volume;
			// 1 means muted.
			soundOn [0].SetActive (true);
			soundOn [1].SetActive (false);
			AudioListener.volume = 1f;
		} else {
			soundOn [0].SetActive (false);
			soundOn [1].SetActive (true);
			AudioListener.volume = 0f;
		}



        // Vehicle 0 is marked owned on every start, so at least one vehicle can always be played.
        PlayerPrefs.SetInt(PP.vehicleLockPrefs + "0", 1);

        cashTextUpdate();
	}


   /// <summary>
   /// Shows only the selected vehicle's panel and price, then picks the buttons from its unlock
   /// flag: 1 shows Play, and 0 shows Unlock with the price.
   /// </summary>
   public void ShowVehicleProperites()
   {
        Debug.Log("showing Properites");
        foreach (GameObject temp in vehicleProperties)
        {
            temp.SetActive(false);
        }
        vehicleProperties[SelectedVehicle].SetActive(true);
        priceText.text = prices[SelectedVehicle].ToString();

        if(PlayerPrefs.GetInt(PP.vehicleLockPrefs + SelectedVehicle.ToString()) == 1)
        {
            playButtonGO.SetActive(true);
            UnlockButtonGO.SetActive(false);
            priceBGGO.SetActive(false);
            vehicleLock.SetActive(false);
        }
        else if(PlayerPrefs.GetInt(PP.vehicleLockPrefs + SelectedVehicle.ToString()) == 0)
        {
            UnlockButtonGO.SetActive(true);
            priceBGGO.SetActive(true);
            playButtonGO.SetActive(false);
        }
   }

	void levellockingUnlockingSystem()
	{
       
       
        int temp = 0;
       
        // The stored value is the count of unlocked levels; an unset key reads 0 and is raised to
        // 1, so the first level is always open.
        if (PlayerPrefs.GetInt(PP.levelLockPrefs) == 0)
        {
            PlayerPrefs.SetInt(PP.levelLockPrefs, 1);
        }
        temp = PlayerPrefs.GetInt(PP.levelLockPrefs);


        // Buttons follow hierarchy order; a stored 3 enables buttons 0 to 2 and hides the first
        // child of each.
        for (int i = 0; i < temp; i++)
        {
            levelsButtonsList[i].interactable = true;
            levelsButtonsList[i].transform.GetChild(0).transform.gameObject.SetActive(false);
           
        }

    }

   


	// Update is called once per frame
	void Update () 
	{
	
	}


	/// <summary>
	/// A button name that matches no case falls through and does nothing.
	/// </summary>
	public void MainMenuButtonClick(Button B)
	{
		switch(B.name)
		{
		case "play":
				mainMenuPanel.SetActive (false);
				levelSelectionPanel.SetActive (true);
                AdManagerNew.Ads();
			break;

		case "exit":
			Application.Quit();
			break;

		case "rate":
			Application.OpenURL (EssentialLinks.RateUs);
			break;

		case "more":
			Application.OpenURL(EssentialLinks.IxrelinStudio);
			break;

		// The soundon button mutes: it stores 1, silences the listener and swaps which of the two
		// sound buttons is visible; soundoff reverses all three.
		case "soundon":
			soundOn [0].SetActive (false);
			soundOn [1].SetActive (true);
			PlayerPrefs.SetInt (PP.SoundPrefs , 1);
			AudioListener.volume = 0f;

			break;

		case "soundoff":
			soundOn [0].SetActive (true);
			soundOn [1].SetActive (false);
			PlayerPrefs.SetInt (PP.SoundPrefs , 0);
			AudioListener.volume = 1f;
			break;

		}
	}




	void cashTextUpdate ()
	{
		cashText.text = PlayerPrefs.GetInt (PP.CashPrefs).ToString ();
	}

	//===================Button Click
	public void vehicleSelectionButtonClick(Button B)
	{
		switch(B.name)
		{
		case "back":
                AdManagerNew.Ads();
                vehicleSelectionPanel.SetActive(false);
				mainMenuPanel.SetActive (true);


			break;
		case "play":

                AdManagerNew.Ads();
                // The colour choice is taken from the vehicle index.
                SelectedColor = SelectedVehicle;
                vehicleSelectionPanel.SetActive(false);
                modeSelection.SetActive(true);
			break;

            case "Lock":
                // Example: cash 500 and price 300 leave 200 and set the vehicle's flag to 1; with
                // cash 200, nothing is spent and the message says so.
                if (PlayerPrefs.GetInt(PP.CashPrefs) >= prices[SelectedVehicle])
                {
                    PlayerPrefs.SetInt(PP.CashPrefs, PlayerPrefs.GetInt(PP.CashPrefs) - prices[SelectedVehicle]);
                    PlayerPrefs.SetInt(PP.vehicleLockPrefs + SelectedVehicle.ToString(), 1);
                    vehicleLock.SetActive(false);
                    playButtonGO.SetActive(true);
                    UnlockButtonGO.SetActive(false);
                    priceBGGO.SetActive(false);
                    notEnoughCashText.GetComponent<Text>().text = "Successfully Purchased";
                    notEnoughCashText.SetActive(true);

                }
                else
                {
                    notEnoughCashText.GetComponent<Text>().text = "Not Enough Cash";
                    notEnoughCashText.SetActive(true);
                }
               
                break;
            case "rewardcash":
                rewardCash();
                break;
            case "next":
                // With 4 vehicles, next from 3 wraps to 0.
                vehicleCounter = (vehicleCounter + 1) % vehicleProperties.Length;
                SelectedVehicle = vehicleCounter;
                ShowVehicleProperites();
                break;
            case "previous":
                // Adding Length before subtracting keeps the value non-negative, since C# % keeps
                // the sign; previous from 0 with 4 vehicles gives (0+4-1)%4 = 3.
                vehicleCounter = (vehicleCounter + vehicleProperties.Length - 1) % vehicleProperties.Length;
                SelectedVehicle = vehicleCounter;
                ShowVehicleProperites();
                break;
            }
		// Runs after every click, so purchases and rewards show at once.
		cashTextUpdate ();
	}



    public void rewardCash()
    {
        // Adds a flat 100 to stored cash on each call.
        PlayerPrefs.SetInt(PP.CashPrefs, PlayerPrefs.GetInt(PP.CashPrefs) + 100);
        cashTextUpdate();
    }



    public void modeSelectionButtonClick(Button B)
    {
        switch (B.name)
        {
            case "careerMode":

                selectedmode = 1;

                // Both modes refresh the buttons from the same unlocked-level count before opening
                // level selection.
                levellockingUnlockingSystem();

                modeSelection.SetActive(false);

                levelSelectionPanel.SetActive(true);
                break;

            case "freemode":

                selectedmode = 2;


                levellockingUnlockingSystem();

                modeSelection.SetActive(false);

                levelSelectionPanel.SetActive(true);
                break;


            case "back":
                modeSelection.SetActive(false);
                vehicleSelectionPanel.SetActive(true);
                break;
        }
    }



	public void commingFromGamePlay()
    {
        mainMenuPanel.SetActive(false);
        levelSelectionPanel.SetActive(true);
    }





    public void levelSelectionButtonClick(Button B)
	{
		switch(B.name)
		{
		case "back":
                AdManagerNew.Ads();
                mainMenuPanel.SetActive (true);
				levelSelectionPanel.SetActive (false);
			break;

		}
	}


	public void levelPlayButtonClick(Button B)
	{
        // The loading panel is shown before the scene load is requested.
        loadingPanel.SetActive(true);
        // The level number comes from the button name; a name that is not an integer makes
        // Convert.ToInt32 throw.
        levelToLoad = System.Convert.ToInt32(B.name);
        // Level 1 goes through the Cutscene scene first; every other level loads gameplay
        // directly.
        if (levelToLoad == 1)
        {
            playLevelCutscene();
        }
        else
        {
            playGameplay();
        }

    }


    void playLevelCutscene()
    {
        SceneManager.LoadScene("Cutscene");
    }


    void playGameplay()
    {
        SceneManager.LoadScene("gameplay");
    }

}
