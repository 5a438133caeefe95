using UnityEngine;

public class playerController : MonoBehaviour {

    public GameObject orderPackage;
    public GameObject ticketPanel;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


    void OnTriggerEnter(Collider C)
    {
        // Each "Win" trigger moves the level on to its next checkpoint.
        if(C.gameObject.tag == "Win")
        {
            LevelController.instance.updateWinningPoint();
        }

        // For levels 4 to 7 the package is shown on any trigger entered, whatever its tag.
        if (MainMenuController.levelToLoad == 4 || MainMenuController.levelToLoad == 5 || MainMenuController.levelToLoad == 6 || MainMenuController.levelToLoad == 7)
        {
            try           //ye try catch isliye lagain de kioun ke maybe ye npce bi ho skta hadkam sce 4 ka cab game ka tha or waha park list nae thi serialize 
            {
                orderPackage.SetActive(true);
            }
            catch
            {

            }


         }

        if (C.gameObject.tag == "TicketTrigger")
        {
            ticketPanel.SetActive(true);
        }

    }

}
