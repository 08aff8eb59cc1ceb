/*
 * Navigation button that hides itself when the app navigates to the test page. It shows again when
 * test results return, or when a page transition lands on "Gauge", and any other transition hides
 * it. Clicking it opens the "Account" page.
 */
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using UnityEngine;
using UnityEngine.EventSystems;

public class AccountButton : ButtonBase, IPointerClickHandler
{
    private void OnEnable()
    {
        MessageKit.addObserver(Note.NavigateToJalveVanPageEvent, disable);
        MessageKit.addObserver(Note.TestEndResultsToBootstrapEvent, enable);
        NavigationManager.AddTransitionCallback(onTransition);
    }

    private void onTransition(string prev, string next, object context)
    {
        switch (next)
        {
            case "Gauge":
                enable();
                break;
            default:
                disable();
                break;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        NavigationManager.TransitionTo("Account");
    }

    private void OnDisable()
    {
        MessageKit.removeObserver(Note.NavigateToJalveVanPageEvent, disable);
        MessageKit.removeObserver(Note.TestEndResultsToBootstrapEvent, enable);
        // Removes the same three subscriptions OnEnable adds, using the same delegates.
        NavigationManager.RemoveTransitionCallback(onTransition);
    }
}
