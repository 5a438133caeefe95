using UnityEngine;

/// <summary>
/// Holds the PlayerPrefs key names so every script reads and writes the same saved values.
/// </summary>
public class PP : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }



    public static string SoundPrefs = "soprefs";
    public static string CashPrefs = "caprefs";
    /// <summary>
    /// The vehicle index is appended to this key, one key per vehicle, for example vehicle 2 uses
    /// "veloprefs2".
    /// </summary>
    public static string vehicleLockPrefs = "veloprefs";
    public static string levelLockPrefs = "levellockprefs";
    public static string levelLockPrefsMode2 = "levellockprefs2";


}
