/*
 * Navigates to the Results page when clicked, subject to NavigationManager's click wait.
 */
using Assets.Jalvevan.UI.Animation;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ResultButton : ButtonBase, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        NavigationManager.TransitionTo("Results");
    }
}
