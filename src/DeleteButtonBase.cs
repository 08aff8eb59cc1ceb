/*
 * Template for confirmed deletions: a click hides the current page's root, spawns the DeleteDialog
 * prefab with the subclass's prompt, and restores the root when the dialog is accepted or
 * cancelled, running the subclass's onDeleteClicked first on accept. Navigation transitions show
 * the button only on the Results and ResultDetail pages.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Assets.Jalvevan.UI.Animation;
using Assets.Jalvevan.Util;

public abstract class DeleteButtonBase : ButtonBase, IPointerClickHandler
{
    protected abstract void onDeleteClicked(GameObject currentPage);
    protected abstract string getErrorText();
    public void OnPointerClick(PointerEventData eventData)
    {
        // onDeleteClicked navigates back, so the root captured here, not whichever page is current
        // afterwards, is the one reactivated by both callbacks.
        GameObject currentPage = NavigationManager.GetCurrentPage();
        currentPage.transform.root.gameObject.SetActive(false);
        GameObject dialogObj = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/DeleteDialog"));
        dialogObj.transform.position = new Vector3(0, 10);
        DeleteDialog dialog = dialogObj.GetComponent<DeleteDialog>();
        var labels = dialogObj.GetComponentsInChildren<TMPro.TextMeshProUGUI>();
        foreach(var label in labels)
        {
            // Only labels named exactly "Text" receive the prompt; other labels in the prefab keep
            // their content.
            if(label.name.Equals("Text"))
            {
                label.text = getErrorText();
            }
        }
        TranslationUtil.updateLocalization(dialogObj);
        dialog.accept += () =>
        {
            onDeleteClicked(currentPage);
            currentPage.transform.root.gameObject.SetActive(true);
        };
        dialog.cancel += () =>
        {
            currentPage.transform.root.gameObject.SetActive(true);
        };
    }

    protected override void onTransition(string prev, string next, object context)
    {
        if (next.Equals("ResultDetail") || 
            next.Equals("Results"))
        {
            this.enable();
        }
        else
        {
            this.disable();
        }
    }
}
