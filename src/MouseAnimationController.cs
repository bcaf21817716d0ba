/*
 * Drives the Room 5 mouse animation state. At the start it marks GameManager as busy and shows
 * only the "N" arrow. At the end it clears the busy flag, redraws the room from its flags, stops
 * the Animator and restores the "LR" arrows.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MouseAnimationController : MonoBehaviour
{
    private GameManager gameManager;
    private Room5Controller room5Controller;

    private GameObject parent;

    // Use this for initialization
    void Start ()
    {

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        // This object must be a direct child of the object that holds Room5Controller.
        parent = transform.parent.gameObject;

        room5Controller = parent.GetComponent<Room5Controller>();
    }

    void StartAnimation()
    {
        gameManager.isAnimation = true;
        gameManager.SetArrow("N");
    }

    void EndAnimation()
    {
        gameManager.isAnimation = false;
        room5Controller.ChangeImagesByFlag();
        // Disabling the Animator stops any further animation updates on this object.
        GetComponent<Animator>().enabled = false;

        gameManager.SetArrow("LR");
    }

    void ShowText()
    {
        
    }

    void HideText()
    {
        

    }

}
