using UnityEngine;

public class fbadManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        // Preloads the Facebook interstitial. If no InterstitialAdTest is in the scene, Start
        // throws.
        FindObjectOfType<InterstitialAdTest>().LoadInterstitial();
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
