/*
 * Confirmation dialog whose Yes and Cancel buttons fire the matching event once, clear it, and
 * destroy the dialog's whole root object. Presses are ignored until the WaitUntilDuration reports
 * done.
 */
using Jalvevan.Util;
using UnityEngine;

public class DeleteDialog : MonoBehaviour
{
    public delegate void OnAccept();
    public event OnAccept accept = () => {};
    public delegate void OnCancel();
    public event OnCancel cancel = () => {};

    WaitUntilDuration wait = new WaitUntilDuration();


    public void Yes()
    {
        if (!wait.IsWaitDone())
        {
            return;
        }

        accept?.Invoke();
        // Clearing the event stops a second press from firing it again before the deferred Destroy
        // runs.
        accept = null;
        Destroy(gameObject.transform.root.gameObject);
    }

    public void Cancel()
    {
        if (!wait.IsWaitDone())
        {
            return;
        }

        cancel?.Invoke();
        cancel = null;
        Destroy(gameObject.transform.root.gameObject);
    }
}
