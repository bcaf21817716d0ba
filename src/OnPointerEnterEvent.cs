/*
 * Forwards pointer enter events on this object to ClickEventBase.MainAction.
 */
using UnityEngine.EventSystems;

public class OnPointerEnterEvent : ClickEventBase, IPointerEnterHandler
{
    public void OnPointerEnter(PointerEventData eventData)
    {
        MainAction(eventData);
    }
}
