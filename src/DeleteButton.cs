/*
 * Deletes one result chosen through SetResult once the user accepts the base class's confirmation
 * dialog; deletion, analytics, a DELETE_RESULT message carrying the result, and a back navigation
 * run in that order.
 */
using UnityEngine;
using Jalvevan.Store.DataModel;
using Assets.Jalvevan.UI.Animation;
using Jalvevan.Analytics;
using Prime31.MessageKit;
using Jalvevan;

public class DeleteButton : DeleteButtonBase
{
    private JalvevanResult result;
    protected override string getErrorText()
    {
        return LocalizationText.GetTextOrKey("Are you sure you want to delete this result?");
    }

    protected override void onDeleteClicked(GameObject currentPage)
    {
        // With no result set nothing happens here, though the base class still reactivates the
        // page root afterwards.
        if (result == null) return;
        GlobalTestConfiguration.Instance.GetResultPersistenceManager().RemoveResult(result);
        AnalyticsFactory.addEvent("deleteResults");
        MessageKit<JalvevanResult>.post(DeleteEvent.DELETE_RESULT, result);
        NavigationManager.Back();
        // Clearing the field means a repeated accept does nothing until SetResult is called again.
        this.result = null;
    }

    public void SetResult(JalvevanResult result)
    {
        this.result = result;
    }
}
