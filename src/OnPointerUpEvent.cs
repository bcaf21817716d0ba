/*
 * Forwards pointer up events on this object to ClickEventBase.MainAction.
 */
using UnityEngine.EventSystems;

//リリース
public class OnPointerUpEvent : ClickEventBase, IPointerUpHandler
{
    public void OnPointerUp(PointerEventData eventData)
    {
        MainAction(eventData);
    }
}
