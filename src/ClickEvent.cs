/*
 * Lets code attach callbacks to pointer events on a GameObject and filters out unwanted repeat
 * taps. Each ClickEvent helper has a Transform overload that forwards to the GameObject one. The
 * GameObject overload adds a BoxCollider if the object has no Collider and adds the matching
 * handler component (click, enter, exit, press or release) if missing. It then stores the action
 * in that component's dictionary under uniqueId. When the event fires, ClickEventBase.MainAction
 * rejects it during the first-tap wait, the chain-click lock, the three-frame lock or a blackout.
 * Otherwise it runs every registered action.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using System;

public class ClickEvent
{
    //アクセス可能なもの
    //タッチ
    public static void SetOnClickEvent(Transform TF,Action action, bool enableChainClick = false, int uniqueId = 0)
    {
        // Uses the same uniqueId and chain setting rules as the GameObject overload below.
        SetOnClickEvent(TF.gameObject, action, enableChainClick, uniqueId);
    }
    //クリック
    public static void SetOnClickEvent(GameObject obj, Action action, bool enableChainClick = false, int uniqueId = 0)
    {
        // Only adds a BoxCollider when no Collider of any kind exists, so an existing collider
        // shape is kept.
        if (obj.GetComponent<Collider>() == null)
        {
            obj.AddComponent<BoxCollider>();
        }
        var PointerEvent = obj.GetComponent<OnPointerClickEvent>();
        if (PointerEvent == null)
        {
            PointerEvent = obj.AddComponent<OnPointerClickEvent>();
        }
        // Calling again with the same uniqueId replaces the earlier action. With the default 0, a
        // second call without an id overwrites the first callback.
        PointerEvent.action[uniqueId] = action;
        // The flag is stored per component, not per action, so the last call decides chain
        // clicking for every action on this object.
        PointerEvent.enableChainClick = enableChainClick;
    }


    public static void SetOnEnterEvent(Transform TF, Action action, bool enableChainClick = false, int uniqueId = 0)
    {
        SetOnEnterEvent(TF.gameObject, action, enableChainClick, uniqueId);
    }
    public static void SetOnEnterEvent(GameObject obj, Action action, bool enableChainClick = false, int uniqueId = 0)
    {
        if (obj.GetComponent<Collider>() == null)
        {
            obj.AddComponent<BoxCollider>();
        }
        var PointerEvent = obj.GetComponent<OnPointerEnterEvent>();
        if (PointerEvent == null)
        {
            PointerEvent = obj.AddComponent<OnPointerEnterEvent>();
        }
        // As with click: the same uniqueId replaces the action, and the last call sets
        // enableChainClick for the whole component.
        PointerEvent.action[uniqueId] = action;
        PointerEvent.enableChainClick = enableChainClick;
    }


    public static void SetOnExitEvent(Transform TF, Action action, bool enableChainClick = false, int uniqueId = 0)
    {
        SetOnExitEvent(TF.gameObject, action, enableChainClick, uniqueId);
    }
    public static void SetOnExitEvent(GameObject obj, Action action, bool enableChainClick = false, int uniqueId = 0)
    {
        if (obj.GetComponent<Collider>() == null)
        {
            obj.AddComponent<BoxCollider>();
        }
        var PointerEvent = obj.GetComponent<OnPointerExitEvent>();
        if (PointerEvent == null)
        {
            PointerEvent = obj.AddComponent<OnPointerExitEvent>();
        }
        PointerEvent.action[uniqueId] = action;
        PointerEvent.enableChainClick = enableChainClick;
    }


    //プレス
    public static void SetOnPressEvent(Transform TF, Action action, bool enableChainClick = false, int uniqueId = 0)
    {
        SetOnPressEvent(TF.gameObject, action, enableChainClick, uniqueId);
    }
    public static void SetOnPressEvent(GameObject obj, Action action, bool enableChainClick = false, int uniqueId = 0)
    {
        if (obj.GetComponent<Collider>() == null)
        {
            obj.AddComponent<BoxCollider>();
        }
        var PointerEvent = obj.GetComponent<OnPointerPressEvent>();
        if (PointerEvent == null)
        {
            PointerEvent = obj.AddComponent<OnPointerPressEvent>();
        }
        // As with click: a repeated uniqueId replaces the action, and the flag set here covers
        // every press action on the object.
        PointerEvent.action[uniqueId] = action;
        PointerEvent.enableChainClick = enableChainClick;
    }


    //リリース
    public static void SetOnReleaseEvent(Transform TF, Action action, bool enableChainClick = false, int uniqueId = 0)
    {
        SetOnReleaseEvent(TF.gameObject, action, enableChainClick, uniqueId);
    }
    public static void SetOnReleaseEvent(GameObject obj, Action action, bool enableChainClick = false, int uniqueId = 0)
    {
        if (obj.GetComponent<Collider>() == null)
        {
            obj.AddComponent<BoxCollider>();
        }
        var PointerEvent = obj.GetComponent<OnPointerUpEvent>();
        if (PointerEvent == null)
        {
            PointerEvent = obj.AddComponent<OnPointerUpEvent>();
        }
        // As with click: a repeated uniqueId replaces the action, and the flag set here covers
        // every release action on the object.
        PointerEvent.action[uniqueId] = action;
        PointerEvent.enableChainClick = enableChainClick;
    }
}


/// <summary>
/// Shared gate for all pointer handler components. It holds the callbacks by uniqueId and the timed
/// flags that block repeated or early events.
/// </summary>
public class ClickEventBase : MonoBehaviour
{
    //連続で実行可能かどうか
    public bool enableChainClick = false;
    //連打防止フラグ
    public bool antiChainClick = false;
    //高速タップ防止フラグ
    private bool antiHighSpeedClick = false;
    //初期タップ防止フラグ
    private bool firstClickWait = false;

    /// <summary>
    /// Both waits are static, so one instance each is shared by all handler components.
    /// </summary>
    static WaitForSeconds antiChainClickWait = new WaitForSeconds(1);
    static WaitForSeconds firstClickWaitWait = new WaitForSeconds(0.3f);

    private Coroutine antiChainClickCoroutine;
    private Coroutine antiHighSpeedClickCoroutine;
    private Coroutine firstClickWaitCoroutine;


    public Dictionary<int, Action> action = new Dictionary<int, Action>();
    //クリック時に発動する関数
    public void MainAction(PointerEventData eventData)
    {
        // Checks run in a fixed order, and any one active block drops the event with a warning. In
        // that case no actions run and no new lock starts.
        if (firstClickWait)
        {
            Debug.LogWarning("初期タップウェイト");
            return;
        }
        else if (antiChainClick)
        {
            Debug.LogWarning("連続タップ防止");
            return;
        }
        else if (antiHighSpeedClick)
        {
            Debug.LogWarning("高速タップ防止");
            return;
        }
        else if (BlackOutController.isBlackOuting)
        {
            Debug.LogWarning("ブラックアウト中のタップ防止");
            return;
        }

        // With chain clicking off, each accepted event blocks the next for one second. For
        // example, taps at 0 s and 0.5 s give one run, and a tap at 1.1 s runs again.
        if (!enableChainClick)
        {
            antiChainClickCoroutine = StartCoroutine(AntiChainClick());
        }
        // Starts on every accepted event, even with chain clicking on. Two events in consecutive
        // frames therefore never both run.
        antiHighSpeedClickCoroutine = StartCoroutine(AntiHighSpeedClick());


        // Works on a copy, because a callback may call SetOnClickEvent or change the dictionary.
        // Changing a Dictionary while enumerating it throws InvalidOperationException.
        Dictionary<int, Action> actionCopy = new Dictionary<int, Action>();

        foreach (KeyValuePair<int, Action> pair in action)
        {
            actionCopy[pair.Key] = pair.Value;
        }

        foreach (KeyValuePair<int, Action> pair in actionCopy)
        {
            pair.Value();
        }
    }

    //起動時に
    void OnEnable()
    {
        // Runs again on every enable, so a re-shown object ignores taps for 0.3 s.
        firstClickWaitCoroutine = StartCoroutine(FirstClickWait());
    }

    /// <summary>
    /// Stopping the coroutines leaves their flags set, so all three are cleared here. Without this,
    /// a re-enabled object could stay blocked.
    /// </summary>
    void OnDisable()
    {
        if (antiChainClickCoroutine != null)
        {
            StopCoroutine(antiChainClickCoroutine);
        }
        if (antiHighSpeedClickCoroutine != null)
        {
            StopCoroutine(antiHighSpeedClickCoroutine);
        }
        if (firstClickWaitCoroutine != null)
        {
            StopCoroutine(firstClickWaitCoroutine);
        }
        antiChainClick = false;
        antiHighSpeedClick = false;
        firstClickWait = false;
    }

    //何秒かタップ防止
    private IEnumerator AntiChainClick()
    {
        antiChainClick = true;
        yield return antiChainClickWait;
        antiChainClick = false;
    }

    //3フレーム操作受け付けない
    private IEnumerator AntiHighSpeedClick()
    {
        // The three null yields hold the flag for three frames.
        antiHighSpeedClick = true;
        yield return null;
        yield return null;
        yield return null;
        antiHighSpeedClick = false;
    }

    //初期タップ防止
    private IEnumerator FirstClickWait()
    {
        firstClickWait = true;
        yield return firstClickWaitWait;
        firstClickWait = false;
    }

}
