/*
 * Fills a rating-request popup with text chosen by Initializer.language: the Japanese string is
 * used only when the value is exactly "Japanese", and the other string for any other value. The
 * rate button opens the store page from URL.GetStoreURL. The other button stores true through
 * UserData.SetGetNoReviewPopup. Both buttons then destroy the popup object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using TMPro;
using System.Collections.Generic;

public class ReviewController : LayoutController
{
	static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();
	private AtlasSprite atlasSprite;

	public ReviewController()
	{
	}

	/// <summary>
	/// This destroys the whole popup object, so it is the last call in each button handler.
	/// </summary>
	public void Hide()
	{
		Destroy(gameObject);
	}

	override public IEnumerator OnActiveLayout()
	{
		ObjectController.GetAllGameObject(gameObject);
		popupGO = ObjectController.ObjectGO;
		TextMeshProUGUI descriptionText = popupGO ["Text"].GetComponent<TextMeshProUGUI> ();
		if (Initializer.language != "Japanese")
		{
            descriptionText.text = "为了以后可以做出更好玩的作品\n请在商店里给本游戏写个评价吧~";
        }
		else
		{
			descriptionText.text = "今後も楽しいアプリを\n提供していく為、\nアプリの評価をお願いします";
		
		}
		yield return null;
	}

	void SetImageOverseas()
	{
		popupGO ["Image"].GetComponent<Image> ().sprite = atlasSprite.GetSprite ("ReviewImage");
		popupGO ["ButtonReview"].GetComponent<Image> ().sprite = atlasSprite.GetSprite ("ButtonEvaluation");
		popupGO ["ButtonLater"].GetComponent<Image> ().sprite = atlasSprite.GetSprite ("ButtonLater");
		popupGO ["ButtonNotShow"].GetComponent<Image> ().sprite = atlasSprite.GetSprite ("ButtonNotShow");
	}

	public void OnClickButtonReview()
	{
		Application.OpenURL( URL.GetStoreURL() );
		Hide ();
	}

	public void OnClickButtonNotShow()
	{
		UserData.SetGetNoReviewPopup( true );
		Hide ();
	}
}
