using System.Collections;
using UnityEngine;

/// <summary>
/// Between the game-over animation and the game-over screen: shows the interstitial, then moves on.
/// </summary>
public class MovieAdBeforeManager : LayoutController
{
    public override IEnumerator OnActiveLayout()
    {
        GameAdManager.Instance.ShowInterstitial();
        ChangeScene("GameOverScene");
        yield return null;
    }
}
