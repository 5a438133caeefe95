using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScreen : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Invoke takes the method name as a string, so renaming GoToMainMenu silently breaks the
        // three-second hop.
        Invoke("GoToMainMenu", 3f);
    }
    void GoToMainMenu(){
        SceneManager.LoadScene("MainMenu");
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
