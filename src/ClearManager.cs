/*
 * Runs the clear screen: activation logs a Clear analytics event and removes the banner ad, and
 * the buttons play a sound and then return to the title or open the store, other-app or banner
 * link taken from URL.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Analytics;

public class ClearManager : LayoutController
{
  public override IEnumerator OnActiveLayout()
  {
    Analytics.CustomEvent("Clear");

    GameAdManager.Instance.RemoveBanner();
    yield return null;
  }

  public void OnClickButtonTop()
  {
    Sound.PlaySE("pyoko");
    ChangeScene("TitleScene");
  }

  public void OnClickButtonReview()
  {
    Sound.PlaySE("pyoko");
    Analytics.CustomEvent("OnClickButtonReview");
    Application.OpenURL(URL.GetStoreURL());
  }

  public void OnClickOtherApp()
  {
    Sound.PlaySE("pyoko");
    Application.OpenURL(URL.OtherAppURL());
  }

  public void OnClickBanner()
  {
    Analytics.CustomEvent("OnClickBanner");
    Application.OpenURL(URL.HelpTheCat1URL());
  }
}
