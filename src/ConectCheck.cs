/*
 * Logs the current network reachability from Application.internetReachability as one message per
 * NetworkReachability value, and changes no state.
 */
using UnityEngine;
using UnityEngine.Networking;

public class ConectCheck : MonoBehaviour
{
    public static void Check()
    {
        switch (Application.internetReachability)
        {
            case NetworkReachability.NotReachable:
                Debug.Log("ネットワークには到達不可");
                break;
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                Debug.Log("キャリアデータネットワーク経由で到達可能");
                break;
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                Debug.Log("Wifiまたはケーブル経由で到達可能");
                break;
        }
    }
}
