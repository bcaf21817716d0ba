/*
 * Waits, checking once per frame, until Initializer reports ready, then loads TitleScene and
 * destroys this surviving boot object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class BootManager : MonoBehaviour
{
  void Start()
  {
    DontDestroyOnLoad(gameObject);
    StartCoroutine(WaitInitialize());
  }

  IEnumerator WaitInitialize()
  {
    while (!Initializer.isInitialized) yield return null;
    SceneManager.LoadScene("TitleScene");
    Destroy(gameObject);
  }
}
