/*
 * Keeps GameManager.isAnimation in step with the game-over animation and plays the "stupid" sound
 * effect. On leaving, it clears the "OnClickSwitch" and "GetItemSkull" flags and switches to
 * MovieAdBeforeScene with a fade.
 */
using UnityEngine;

public class GameOverAnimationController : MonoBehaviour
{
    private GameManager gameManager;
    // Use this for initialization
    void Start ()
    {

        // Needs an object named "GameManager" with a GameManager component in the scene, or this
        // throws.
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        
    }

    void StartAnimation()
    {
        gameManager.isAnimation = true;
    }

    void EndAnimation()
    {
        gameManager.isAnimation = false;
    }

    void ChangeSceneGameOver()
    {
        // Reset before leaving so the busy flag does not stay set if the animation's end step
        // never runs.
        gameManager.isAnimation = false;
        UserData.SetFlag("OnClickSwitch", false);
        UserData.SetFlag("GetItemSkull", false);
        LayoutController.ChangeScene("MovieAdBeforeScene");

    }

    void SetSoundStupid()
    {
        Sound.PlaySE("stupid", 1f);
    }

    void ShowText()
    {
        
    }

    void HideText()
    {

    }

}
