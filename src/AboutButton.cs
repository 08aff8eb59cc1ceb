/*
 * A tap on this button asks NavigationManager to switch to the page registered as "About".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Assets.Jalvevan.UI.Animation;

public class AboutButton : ButtonBase, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {        
        NavigationManager.TransitionTo("About");
    }
}
