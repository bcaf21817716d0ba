/*
 * Offers to play a video ad for a hint, with text chosen by Initializer.language. On confirm, it
 * stops all sound effects, fades out the music over 0.5 s and asks GameAdManager to show the
 * video. Success sets GameAdManager.watchVideo and destroys the popup. Failure clears watchVideo
 * and shows the noad panel, whose close button hides the panel and then destroys the popup.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

using com.norriria.gameworks;
using System.Collections.Generic;

public class ShowMovieController : LayoutController
{
    static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();
    public GameObject noad;

    public void View()
    {
       
    }

    public void Hide()
    {
        Destroy(gameObject);
    }

    override public IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(gameObject);
        popupGO = ObjectController.ObjectGO;
        TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TextMeshProUGUI>();

        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "看个广告视频\n来获得提示吧？";
        }
        else
        {
            descriptionText.text = "動画を視聴して\nヒントを見ますか？";
        }
        yield return null;
    }

	public void OnClickShow()
    {
		Sound.StopAllSE ();
		Sound.StopBGM (0.5f);
		SingletonMono<GameAdManager>.Instance.ShowVideo(() =>
		{
			Debug.Log("播放视频广告成功");

            GameAdManager.watchVideo = true;
            Hide();
		}
		, () =>
		{
			Debug.Log("播放视频广告失败");
            GameAdManager.watchVideo = false;
			noad.SetActive(true);
		}
        );
	}

	public void NoAdCloseClick()
	{
		noad.SetActive(false);
		Hide();
	}
}
