/*
 * Button handler that leaves dismissing the error dialog to NavigationManager.
 */
using Assets.Jalvevan.UI.Animation;
using UnityEngine;

public class ErrorDialog : MonoBehaviour
{
    public void Click()
    {
        NavigationManager.DismissErrorDialog();
    }
}
