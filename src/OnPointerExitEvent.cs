/*
 * Forwards pointer exit events on this object to ClickEventBase.MainAction.
 */
using UnityEngine.EventSystems;

public class OnPointerExitEvent : ClickEventBase, IPointerExitHandler
{
    public void OnPointerExit(PointerEventData eventData)
    {
        MainAction(eventData);
    }
}
