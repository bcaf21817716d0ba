/*
 * Forwards pointer down events on this object to ClickEventBase.MainAction.
 */
using UnityEngine.EventSystems;

//プレス
public class OnPointerPressEvent : ClickEventBase, IPointerDownHandler
{
    public void OnPointerDown(PointerEventData eventData)
    {
        
        MainAction(eventData);
    }
}
