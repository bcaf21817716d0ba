using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Covers the screen between two views: ToBlack runs its action once the screen is covered,
/// FromBlack uncovers it and then clears isBlackOuting. Kept across scene loads.
/// </summary>
public class BlackOutController : MonoBehaviour
{
    public static bool isBlackOuting = false;
    static BlackOutController instance;
    static WaitForSeconds fadeWait = new WaitForSeconds(0.2f);

    static BlackOutController Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject blackOut = new GameObject("BlackOut");
                DontDestroyOnLoad(blackOut);
                instance = blackOut.AddComponent<BlackOutController>();
            }
            return instance;
        }
    }

    public static void ToBlack(Action action)
    {
        isBlackOuting = true;
        Instance.StartCoroutine(Instance.Fade(action));
    }

    public static void FromBlack()
    {
        Instance.StartCoroutine(Instance.Fade(() => isBlackOuting = false));
    }

    IEnumerator Fade(Action onEnd)
    {
        yield return fadeWait;
        onEnd();
    }
}
