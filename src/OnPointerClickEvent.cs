/*
 * Forwards pointer clicks on this object to ClickEventBase.MainAction.
 */
using UnityEngine.EventSystems;

//クリックイベント
public class OnPointerClickEvent : ClickEventBase, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        MainAction(eventData);
    }
}
