/*
 * Base class for popups and layouts. Each enable waits one frame and then starts the overridable
 * OnActiveLayout coroutine. ChangeScene loads a scene behind a blackout fade. The helpers find,
 * show or hide a child by path under this transform.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LayoutController : MonoBehaviour
{
   
    public static void ChangeScene(string sceneName)
    {
        // Loading inside the callback means the scene switch happens while the screen is black,
        // and FromBlack then reveals the new scene.
        BlackOutController.ToBlack(() => {
            SceneManager.LoadScene(sceneName);
            BlackOutController.FromBlack();
        });
    }


    public virtual IEnumerator OnActiveLayout()
    {
        yield return null;
    }


    void OnEnable()
    {
        // Runs on every enable, so a layout re-shown later runs OnActiveLayout again.
        StartCoroutine(OneFrameWaiter());
    }

    IEnumerator OneFrameWaiter()
    {
        // Delays OnActiveLayout to the frame after enabling instead of running it inside OnEnable.
        yield return null;
        StartCoroutine(OnActiveLayout());
        yield return null;
    }

    public GameObject Find(string target)
    {
        // transform.Find returns null for a missing path, so this and Show/Hide throw when the
        // child does not exist.
        return transform.Find(target).gameObject;
    }

    public Transform FindTransform(string target)
    {
        return transform.Find(target);
    }

    public void Show(string target)
    {
        transform.Find(target).gameObject.SetActive(true);
    }

    public void Hide(string target)
    {
        transform.Find(target).gameObject.SetActive(false);
    }

}
