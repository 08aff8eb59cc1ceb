/*
 * Holds the result given by the detail page and posts it as a share request on click; clicks
 * before any result is set are ignored.
 */
using Prime31.MessageKit;
using Jalvevan.Store.DataModel;
using UnityEngine.EventSystems;
using Assets.Jalvevan.UI.Animation;

public class ShareButton : ButtonBase, IPointerClickHandler
{
    JalvevanResult result;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (result != null)
        {
            MessageKit<JalvevanResult>.post(Events.JALVEVAN_SHARE_REQUEST, result);
        }
    }

    public void SetResult(JalvevanResult result)
    {
        this.result = result;
    }
}
