using UnityEngine;

public class AdTest : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void unityadshow()
    {
        // The scene load follows right after the ad call and does not wait for the ad to finish.
        AdManagerNew.VideoAds();
        Application.LoadLevel("MainMenu");
    }
}
