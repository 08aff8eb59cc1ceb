/*
 * On click, shows a help dialog about the gauge scale multiplier and hides the whole hierarchy
 * containing the link while it is open.
 */
using Assets.Jalvevan.Util;
using UnityEngine;
using UnityEngine.EventSystems;

public class GaugeScaleHelpLink : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {

        transform.root.gameObject.SetActive(false);

        var dlg = Instantiate(Resources.Load<GameObject>("Prefabs/Dialog"));
        dlg.transform.position = new Vector3(0, 10, -10);

        var dialogController = dlg.GetComponentInChildren<Dialog>();
        dialogController.SetTitle("Gauge Scale Multiplier");
        dialogController.SetBody("Multiplies the base gauge scale with this number. \n\nSo to set the gauge to max 10000Mbs, multiplier should be set to 20 (20 * 500Mbs)");
        dlg.updateLocalization();
        // The dismiss callback destroys this dialog instance and reactivates the root that was
        // hidden before the dialog was created.
        dialogController.SetOnDismiss(() =>
        {
            dlg.SetActive(false);
            Destroy(dlg);

            // Enable result page
            transform.root.gameObject.SetActive(true);

        });
    }
}
