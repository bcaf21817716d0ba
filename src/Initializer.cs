using UnityEngine;

/// <summary>
/// BootScene's set-up: the language, the sound and the play count, then isInitialized for
/// BootManager.
/// </summary>
public class Initializer : MonoBehaviour
{
    public static bool isInitialized = false;
    /// <summary>
    /// The system language's name; only "Japanese" reads the Japanese tables.
    /// </summary>
    public static string language;

    void Start()
    {
        language = Application.systemLanguage.ToString();
        Sound.Initialize();
        UserData.SetInt("PlayCount", UserData.GetInt("PlayCount") + 1);
        isInitialized = true;
    }
}
