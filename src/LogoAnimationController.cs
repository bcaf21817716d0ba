/*
 * Runs when the logo animation ends and decides what follows. When the play count is a multiple of
 * three, it opens the review popup unless the player opted out. Otherwise it shows the full-screen
 * company ad.
 */
using UnityEngine;

public class LogoAnimationController : MonoBehaviour
{
    private TitleManager titleManager;
	// Use this for initialization
	void Start () {
        titleManager = GameObject.Find("TitleManager").GetComponent<TitleManager>();
    }
	
	void EndAnimation()
    {
        // Counts 3, 6 and 0 go to the review branch, while 4 goes to the ad. An opted-out player
        // on a multiple of three sees neither.
        if(UserData.GetPlayCount() % 3 == 0)
        {
            ShowReviewPopup();
            return;
        }

        ShowCompanyAd();
    }

    void ShowCompanyAd()
    {
        AdController.ShowCompanyAd();
    }

    void ShowReviewPopup()
    {
        if(UserData.IsGetNoReviewPopup())
        {
            return;
        }
        titleManager.OpenPopupReview();
    }
}
