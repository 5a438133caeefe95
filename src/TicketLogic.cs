/*
 * Runs a ticket-buying screen: ten ticket objects of which one shows at a time, a purchase flow
 * that mutes audio and then loads the gameplay scene after one second, trip-choice panels, and
 * pause by time scale. Awake spawns the environment before Start sets the global volume from a
 * saved setting and shows the objective panel. Closing the objective panel starts a voice loop
 * that plays a random clip every eight seconds. UI buttons call the public methods, while Update
 * keeps the arrow turned toward the ticket point.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TicketLogic : MonoBehaviour
{
    /// <summary>
    /// Purchase hides indices 0 to 9 no matter which ticket was picked.
    /// </summary>
    public GameObject[] tickets;
    public GameObject purchaseButton;
    public GameObject purchasePanel;
    public GameObject ticketPanel;
    public GameObject objectivePanel;
    public GameObject PausePanel;
    public GameObject arrow;
    public GameObject ticketPoint;
    public GameObject environment;
    public GameObject loading;
    public GameObject pakistanPanel;
    public GameObject IndiaPanel;
    public GameObject startPanel;

    /// <summary>
    /// PlayRandomSounds picks with Random.Range(0, Length), which for ints excludes Length, so four
    /// clips give indices 0 to 3; an empty array makes the index out of range.
    /// </summary>
    public AudioClip[] voices;
    AudioClip voiceClip;
    /// <summary>
    /// Assigned in Start, so the voice loop can only use it once Start has run.
    /// </summary>
    AudioSource audioSource;

    private void Awake()
    {
        // Each load of this scene spawns a new copy of the environment prefab, and because Awake
        // runs before Start it exists before any panel is set up.
        Instantiate(environment);
    }

    void Start()
    {
        // GetInt returns 0 for a missing key, so sound is on by default; any other saved value
        // mutes everything through the listener.
        if (PlayerPrefs.GetInt(PP.SoundPrefs) == 0)
        {
            AudioListener.volume = 1f;
        }
        else
        {
            AudioListener.volume = 0f;
        }
        purchaseButton.SetActive(false);
        objectivePanel.SetActive(true);
        audioSource = GetComponent<AudioSource>();
    }
    private void Update()
    {
        // Runs every frame, so the arrow follows the ticket point if either object moves; it keeps
        // turning during a pause because Update still runs at time scale 0.
        arrow.transform.LookAt(ticketPoint.transform);
    }

    void PlayRandomSounds()
    {
        int soundsRandom = Random.Range(0, voices.Length);
        voiceClip = voices[soundsRandom];
        audioSource.clip = voiceClip;
        // Playing with a new clip restarts the source, so a clip longer than eight seconds is cut
        // off by the next round.
        audioSource.Play();
        // Each round queues the next one, and the loop never stops while this component exists.
        // Invoke counts scaled time, so a pause holds it.
        CallAudio();
    }
    void CallAudio()
    {
        Invoke("PlayRandomSounds", 8f);
    }

    //UI Work
    public void TicketSelect(int ticketNumber)
    {
        // The button shows for any value of ticketNumber, even outside 1 to 10 where no ticket changes.
        purchaseButton.SetActive(true);

        // ticketNumber is 1-based: it shows tickets[ticketNumber-1] and hides the other nine, so 3
        // shows tickets[2].
        // The array needs at least 10 entries.
        if (ticketNumber == 1)
        {
            tickets[0].SetActive(true);
            tickets[1].SetActive(false);
            tickets[2].SetActive(false);
            tickets[3].SetActive(false);
            tickets[4].SetActive(false);
            tickets[5].SetActive(false);
            tickets[6].SetActive(false);
            tickets[7].SetActive(false);
            tickets[8].SetActive(false);
            tickets[9].SetActive(false);
        }
        else if (ticketNumber == 2)
        {
            tickets[0].SetActive(false);
            tickets[1].SetActive(true);
            tickets[2].SetActive(false);
            tickets[3].SetActive(false);
            tickets[4].SetActive(false);
            tickets[5].SetActive(false);
            tickets[6].SetActive(false);
            tickets[7].SetActive(false);
            tickets[8].SetActive(false);
            tickets[9].SetActive(false);
        }
        else if (ticketNumber == 3)
        {
            tickets[0].SetActive(false);
            tickets[1].SetActive(false);
            tickets[2].SetActive(true);
            tickets[3].SetActive(false);
            tickets[4].SetActive(false);
            tickets[5].SetActive(false);
            tickets[6].SetActive(false);
            tickets[7].SetActive(false);
            tickets[8].SetActive(false);
            tickets[9].SetActive(false);

        }
        else if (ticketNumber == 4)
        {
            tickets[0].SetActive(false);
            tickets[1].SetActive(false);
            tickets[2].SetActive(false);
            tickets[3].SetActive(true);
            tickets[4].SetActive(false);
            tickets[5].SetActive(false);
            tickets[6].SetActive(false);
            tickets[7].SetActive(false);
            tickets[8].SetActive(false);
            tickets[9].SetActive(false);
        }
        else if (ticketNumber == 5)
        {
            tickets[0].SetActive(false);
            tickets[1].SetActive(false);
            tickets[2].SetActive(false);
            tickets[3].SetActive(false);
            tickets[4].SetActive(true);
            tickets[5].SetActive(false);
            tickets[6].SetActive(false);
            tickets[7].SetActive(false);
            tickets[8].SetActive(false);
            tickets[9].SetActive(false);
        }
        else if (ticketNumber == 6)
        {
            tickets[0].SetActive(false);
            tickets[1].SetActive(false);
            tickets[2].SetActive(false);
            tickets[3].SetActive(false);
            tickets[4].SetActive(false);
            tickets[5].SetActive(true);
            tickets[6].SetActive(false);
            tickets[7].SetActive(false);
            tickets[8].SetActive(false);
            tickets[9].SetActive(false);
        }
        else if (ticketNumber == 7)
        {
            tickets[0].SetActive(false);
            tickets[1].SetActive(false);
            tickets[2].SetActive(false);
            tickets[3].SetActive(false);
            tickets[4].SetActive(false);
            tickets[5].SetActive(false);
            tickets[6].SetActive(true);
            tickets[7].SetActive(false);
            tickets[8].SetActive(false);
            tickets[9].SetActive(false);
        }
        else if (ticketNumber == 8)
        {
            tickets[0].SetActive(false);
            tickets[1].SetActive(false);
            tickets[2].SetActive(false);
            tickets[3].SetActive(false);
            tickets[4].SetActive(false);
            tickets[5].SetActive(false);
            tickets[6].SetActive(false);
            tickets[7].SetActive(true);
            tickets[8].SetActive(false);
            tickets[9].SetActive(false);
        }
        else if (ticketNumber == 9)
        {
            tickets[0].SetActive(false);
            tickets[1].SetActive(false);
            tickets[2].SetActive(false);
            tickets[3].SetActive(false);
            tickets[4].SetActive(false);
            tickets[5].SetActive(false);
            tickets[6].SetActive(false);
            tickets[7].SetActive(false);
            tickets[8].SetActive(true);
            tickets[9].SetActive(false);
        }
        else if (ticketNumber == 10)
        {
            tickets[0].SetActive(false);
            tickets[1].SetActive(false);
            tickets[2].SetActive(false);
            tickets[3].SetActive(false);
            tickets[4].SetActive(false);
            tickets[5].SetActive(false);
            tickets[6].SetActive(false);
            tickets[7].SetActive(false);
            tickets[8].SetActive(false);
            tickets[9].SetActive(true);
        }
    }
    /// <summary>
    /// Clears every ticket and the button, then shows the purchase panel and silences both the
    /// scene's music and this object's voice source.
    /// </summary>
    public void Purchase()
    {
        purchaseButton.SetActive(false);
        tickets[0].SetActive(false);
        tickets[1].SetActive(false);
        tickets[2].SetActive(false);
        tickets[3].SetActive(false);
        tickets[4].SetActive(false);
        tickets[5].SetActive(false);
        tickets[6].SetActive(false);
        tickets[7].SetActive(false);
        tickets[8].SetActive(false);
        tickets[9].SetActive(false);
        purchasePanel.SetActive(true);
        // Find only sees active objects, so without an active object named BGMusic the
        // GetComponent call throws on null.
        GameObject.Find("BGMusic").GetComponent<AudioSource>().enabled = false;
        gameObject.GetComponent<AudioSource>().enabled = false;
    }
    public void TicketPurchased()
    {
        ticketPanel.SetActive(false);
        Debug.Log("Ticket Purcahsed");
        loading.SetActive(true);
        // The delay uses scaled time, so if Pause has set the scale to 0, the scene load waits
        // until Resume.
        Invoke("Play",1);
    }
    void Play()
    {
        SceneManager.LoadScene("gameplay");
    }
    public void ObjectivePanelBtnOK()
    {
        objectivePanel.SetActive(false);
        PlayRandomSounds();
    }
    public void Resume()
    {
        PausePanel.SetActive(false);
        Time.timeScale = 1;
    }
    public void Pause()
    {
              
        PausePanel.SetActive(true);
        // A time scale of 0 stops physics and scaled timers such as the voice loop and the
        // purchase delay.
        Time.timeScale = 0;
    }
    public void Restart()
    {
        // This does not touch Time.timeScale, which persists across scene loads, so a call made
        // while paused carries the 0 into MainMenu.
        SceneManager.LoadScene("MainMenu");
    }
    /// <summary>
    /// This method and the two trip methods below each leave at most one of the start, Pakistan and
    /// India panels visible.
    /// </summary>
    public void backPanel()
    {
        pakistanPanel.SetActive(false);
        IndiaPanel.SetActive(false);
        startPanel.SetActive(true);
    }
    public void TripToPakistan()
    {
        startPanel.SetActive(false);
        pakistanPanel.SetActive(true);
        IndiaPanel.SetActive(false);
        
    }
    public void TripToIndia()
    {
        startPanel.SetActive(false);
        IndiaPanel.SetActive(true);
        pakistanPanel.SetActive(false);
    }
    public void ClosePanel()
    {
        // Only the ticket panel hides; the shown ticket and the purchase button keep their state.
        ticketPanel.SetActive(false);
    }
}
