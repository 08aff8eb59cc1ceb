/*
 * On click, shows a help dialog about the custom config URL and hides the whole hierarchy
 * containing the link until the dialog is dismissed.
 */
using Assets.Jalvevan.Util;
using UnityEngine;
using UnityEngine.EventSystems;

public class ConfigUrlHelpLink : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {

        transform.root.gameObject.SetActive(false);

        var dlg = Instantiate(Resources.Load<GameObject>("Prefabs/Dialog"));
        dlg.transform.position = new Vector3(0, 10, -10);

        var dialogController = dlg.GetComponentInChildren<Dialog>();
        dialogController.SetTitle("Custom Config Url");
        dialogController.SetBody("Url can be local or remote. e.g. file:///c:/users/foo/downloads/win.xml or http://localhost/win.xml");
        dlg.updateLocalization();
        // The dismiss callback destroys this dialog instance and reactivates the root hidden
        // above, so each click creates and later removes one dialog.
        dialogController.SetOnDismiss(() =>
        {
            dlg.SetActive(false);
            Destroy(dlg);

            // Enable result page
            transform.root.gameObject.SetActive(true);

        });
    }
}
