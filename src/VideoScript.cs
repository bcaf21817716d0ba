/*
 * Holds handlers named for rewarded video, interstitial and banner ad events, and only three of
 * them act: an opened interstitial stops all sound, a closed rewarded video restarts the game
 * music, and a loaded banner writes a debug log.
 */
using UnityEngine;

public class VideoScript : MonoBehaviour
{
  void Start()
  {
  }

  // 報酬ビデオ広告が開けられた
  private void RewardedVideoAdOpenedEvent()
  {
  }

  // 報酬ビデオ広告が閉じられた
  private void RewardedVideoAdClosedEvent()
  {
    Sound.PlayBGM("game");
  }

  // ユーザが動画を見たかどうかに関わらず、デリゲートが呼び出されます。
  private void RewardedVideoAvailabilityChangedEvent(bool canShowAd)
  {
  }

  // 報酬動画再生開始
  private void RewardedVideoAdStartedEvent()
  {
  }

  // 報酬動画再生終了
  private void RewardedVideoAdEndedEvent()
  {
  }

  // インタースティシャルが読み込まれた
  private void InterstitialAdReadyEvent()
  {
  }

  // インタースティシャル成功
  private void InterstitialAdShowSucceededEvent()
  {
  }

  // インタースティシャルクリック
  private void InterstitialAdClickedEvent()
  {
  }

  // インタースティシャルが開かれた
  private void InterstitialAdOpenedEvent()
  {
    // Sound stays stopped until something plays it again, such as the game music from
    // RewardedVideoAdClosedEvent.
    Sound.StopAllSound();
  }

  // インタースティシャルリワード
  private void InterstitialAdRewardedEvent()
  {
  }

  // バナー読み込み
  private void BannerAdLoadedEvent()
  {
    Debug.Log("<color=Red>Tester バナー読み込み</ color>");
  }

  // バナー画面表示
  private void BannerAdScreenPresentedEvent()
  {
  }

  // バナー単画面表示
  private void BannerAdScreenDismissedEvent()
  {
  }

  // バナー左いアプリケーションイベント
  private void BannerAdLeftApplicationEvent()
  {
  }
}
