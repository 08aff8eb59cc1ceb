/*
 * Button that goes back in navigation on click, shown on every page except "Gauge" through the
 * transition callback that ButtonBase registers.
 */
using Assets.Jalvevan.UI.Animation;
using UnityEngine;
using UnityEngine.EventSystems;

public class BackButton : ButtonBase, IPointerClickHandler
{
    protected override void onTransition(string prev, string next, object context)
    {
        if (!next.Equals("Gauge"))
        {
            enable();
        }
        else
        {
            disable();
        }
    }

    private void Start()
    {
        // Hides the button near-instantly at startup, and does nothing if the collider is already
        // off.
        disable(0.0001f);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        NavigationManager.Back();
    }

}
