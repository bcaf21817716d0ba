/*
 * Fills a story popup's text from Initializer.language, using the Japanese text only for the exact
 * value "Japanese". SetImageOverseas can swap the popup image for the PreviousImage sprite from
 * atlasSprite and resize it to that sprite's native size.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using TMPro;
using System.Collections.Generic;

public class SynopsisController : LayoutController
{
	static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();
	private AtlasSprite atlasSprite;

	public SynopsisController()
	{
	}

	public void View()
	{
       
	}

	public void Hide()
	{
		// This destroys the whole popup object rather than hiding it, so showing it again needs a
		// new instance.
		Destroy(gameObject);
	}

	override public IEnumerator OnActiveLayout()
	{
		ObjectController.GetAllGameObject(gameObject);
		popupGO = ObjectController.ObjectGO;
		TextMeshProUGUI descriptionText = popupGO ["Text"].GetComponent<TextMeshProUGUI> ();
		if (Initializer.language != "Japanese")
		{
			descriptionText.text = "被海贼们抓住的白猫同学 \n\n" +
                "好不容易从海贼船上逃出来以后，和小老鼠君一起乘坐一叶扁舟在一望无际的大海上漂流了好几天之后。。。。。。";
        }
		else
		{
			descriptionText.text = "海賊たちに勘違いをされ捕まってしまった白ねこ。 \n\n" +
                "海賊船から無事に脱出したが、そこで出会ったねずみくんと一緒にボートで帰ろうと海を彷徨っていたら・・。";
		}

		yield return null;
	}

	void SetImageOverseas()
	{
		popupGO ["Image"].GetComponent<Image> ().sprite = atlasSprite.GetSprite ("PreviousImage");
		popupGO ["Image"].GetComponent<Image> ().SetNativeSize();
	}
}
