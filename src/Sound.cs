/*
 * Static audio manager. Initialize must run before any play or stop call, because it creates the
 * dictionaries and the persistent "Sound" parent object. Each play call creates a child GameObject
 * with a SoundPlayer. The SoundPlayer adds its own AudioSource and destroys itself when a
 * non-looping clip ends or a DOTween fade completes. BGM holds one looping track, SE holds sounds
 * keyed by file name, and Voice holds at most one voice keyed by character. Playing any SE or
 * voice cuts all voices. The on/off setting is kept in PlayerPrefs and applied through
 * AudioListener.volume.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using DG.Tweening;


public class Sound : MonoBehaviour
{

    /// <summary>
    /// Applied only when a clip starts, so a later change does not affect sounds already playing.
    /// For example, a masterVolume of 0.5 with a volume of 0.8 gives 0.4.
    /// </summary>
    public static float masterVolume = 1;

    static bool _isEnable = true;
    public static bool isEnable { get { return _isEnable; } }

    static Transform parent;
    static Dictionary<string, SoundPlayer> BGM;
    static Dictionary<string, SoundPlayer> SE;
    static Dictionary<string, SoundPlayer> Voice;


    public static bool isLipAnimation = false;

    static bool isInitialized = false;

    public static void Initialize()
    {
        if (isInitialized)
        {
            return;
        }

        GameObject soundObj = new GameObject("Sound");
        parent = soundObj.transform;
        DontDestroyOnLoad(soundObj);
        BGM = new Dictionary<string, SoundPlayer>();
        SE = new Dictionary<string, SoundPlayer>();
        Voice = new Dictionary<string, SoundPlayer>();

        // A missing key reads as 1, so sound starts enabled on a first run.
        _isEnable = PlayerPrefs.GetInt("Sound_enable", 1) == 1 ? true : false;
        if (!_isEnable)
        {
            // Mutes everything through the listener, separately from masterVolume.
            AudioListener.volume = 0;
        }
        isInitialized = true;
    }


    public static void PlayBGM(string fileName, float volume = 1)
    {
        // Asking for the track already playing does nothing, while any other name fades the
        // current track out over 0.2 s.
        if (BGM.ContainsKey(fileName))
        {
            return;
        }
        StopBGM(0.2f);
        GameObject go = new GameObject("BGM_" + fileName);
        go.transform.parent = parent;
        BGM[fileName] = go.AddComponent<SoundPlayer>();
        BGM[fileName].Play(Resources.Load("Sounds/BGM/" + fileName) as AudioClip, volume, true);
    }


    public static void StopBGM(float fadeTime = 0.5f)
    {

        foreach (KeyValuePair<string, SoundPlayer> bgm in BGM)
        {
            bgm.Value.FadeOut(fadeTime);
        }
        // Fading players still destroy themselves when the fade ends, even after the dictionary
        // drops them.
        BGM = new Dictionary<string, SoundPlayer>();
    }


    public static void PlaySE(string fileName, float volume = 1)
    {
        // Replaying the same SE restarts it, and any SE also stops all voices at once.
        StopSE(fileName);
        StopAllVoice();

        GameObject go = new GameObject("SE_" + fileName);
        go.transform.parent = parent;
        SE[fileName] = go.AddComponent<SoundPlayer>();
        SE[fileName].Play(Resources.Load("Sounds/SE/" + fileName) as AudioClip, volume, false);
    }

    public static void StopSE(string fileName)
    {
        if (!SE.ContainsKey(fileName))
        {
            return;
        }
        // A player destroyed by AutoDestroy compares equal to null under Unity's == operator, so
        // it is skipped, not faded.
        if (SE[fileName] != null) SE[fileName].FadeOut(0.5f);
        SE.Remove(fileName);
    }

    public static void StopAllSE()
    {
        foreach (KeyValuePair<string, SoundPlayer> se in SE)
        {
            if (se.Value == null)
            {
                continue;
            }
            se.Value.FadeOut(0.5f);
        }
        SE = new Dictionary<string, SoundPlayer>();
    }


    public static void PlayVoice(string characterName, string fileName, float volume = 1)
    {
        // Clearing every voice first means only one voice plays at a time, whatever character is
        // passed.
        StopAllVoice();

        GameObject go = new GameObject("Voice_" + fileName);
        go.transform.parent = parent;
        Voice[characterName] = go.AddComponent<SoundPlayer>();
        Voice[characterName].Play(Resources.Load("Sounds/Voise/" + fileName) as AudioClip, volume, false);

        // AutoDestroy sets this back to false once a non-looping clip ends, StopVoice and
        // StopAllVoice when it is cut off.
        isLipAnimation = true;
    }

    public static void StopVoice(string characterName)
    {
        if (!Voice.ContainsKey(characterName))
        {
            return;
        }
        // A zero fade time stops the voice at the next tween update.
        if (Voice[characterName] != null) Voice[characterName].FadeOut(0f);
        Voice.Remove(characterName);
        isLipAnimation = false;
    }


    public static void StopAllVoice()
    {
        foreach (KeyValuePair<string, SoundPlayer> voice in Voice)
        {
            if (voice.Value == null)
            {
                continue;
            }
            voice.Value.FadeOut(0f);
        }
        Voice = new Dictionary<string, SoundPlayer>();
        isLipAnimation = false;
    }

    public static void StopAllSound()
    {
        StopBGM();
        StopAllSE();
        StopAllVoice();
    }

    /// <summary>
    /// The choice is saved to PlayerPrefs, so Initialize restores it on the next launch.
    /// </summary>
    public static void SetSoundEnable() // オン
    {
        _isEnable = true;
        AudioListener.volume = 1f;
        Debug.Log("音出る");
        PlayerPrefs.SetInt("Sound_enable", 1);
    }
    public static void SetSoundDisable() // オフ
    {
        _isEnable = false;
        AudioListener.volume = 0f;
        Debug.Log("音出ない");
        PlayerPrefs.SetInt("Sound_enable", 0);

    }
}


/// <summary>
/// Owns one AudioSource on its own GameObject and destroys that GameObject when playback ends or a
/// fade-out completes.
/// </summary>
public class SoundPlayer : MonoBehaviour
{
    private AudioSource audioSource;


    public void Play(AudioClip clip, float volume, bool isLoop)
    {
        // Adds a new AudioSource on each call, so Sound calls Play once per freshly created
        // player.
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.loop = isLoop;
        audioSource.clip = clip;
        audioSource.volume = Sound.masterVolume * volume;
        audioSource.Play();

        if (!isLoop)
        {
            // Only non-looping clips clean themselves up; a looping BGM stays until FadeOut is
            // called.
            StartCoroutine(AutoDestroy());
        }
    }

    public void FadeOut(float fadeTime)
    {
        // Stop destroys this object once the volume has faded to 0.
        audioSource.DOFade(0f, fadeTime).SetEase(Ease.InCubic).OnComplete(Stop);
    }


    /// <summary>
    /// Clearing loop and stopping before Destroy silences the source at once, not at the end of the
    /// frame.
    /// </summary>
    public void Stop()
    {
        audioSource.loop = false;
        audioSource.Stop();
        Destroy(gameObject);
    }

    //--------------------------------------------------

    static WaitForSeconds autoDestroyWait = new WaitForSeconds(0.5f);

    //鳴らし終わったら自動的に開放
    IEnumerator AutoDestroy()
    {
        // Polls every 0.5 s, so the object is removed up to about half a second after the clip
        // ends.
        while (audioSource.isPlaying)
        {
            yield return autoDestroyWait;
        }
        // This runs for every non-looping player, SE included, so the end of any sound effect also
        // sets isLipAnimation to false.
        Sound.isLipAnimation = false;
        Destroy(this.gameObject);
    }
}
