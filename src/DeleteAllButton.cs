/*
 * Confirmed delete-all action: the base class shows the dialog with this prompt, and on accept
 * every stored result row is removed, analytics and a DELETE_ALL_RESULTS message are sent, and
 * navigation goes back.
 */
using UnityEngine;
using Assets.Jalvevan.UI.Animation;
using Jalvevan.Analytics;
using Prime31.MessageKit;

public class DeleteAllButton : DeleteButtonBase
{    
    protected override string getErrorText()
    {
        return LocalizationText.GetTextOrKey("Are you sure you want to remove all your results?");
    }

    protected override void onDeleteClicked(GameObject currentPage)
    {
        // RemoveAll also invokes the manager's OnRemoved callback with allResults true, so
        // listeners are reached through both that callback and the MessageKit post.
        Jalvevan.GlobalTestConfiguration.Instance.GetResultPersistenceManager().RemoveAll();
        AnalyticsFactory.addEvent("deleteResults");
        MessageKit.post(Jalvevan.DeleteEvent.DELETE_ALL_RESULTS);
        NavigationManager.Back();
    }
}
