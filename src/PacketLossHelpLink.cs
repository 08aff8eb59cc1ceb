/*
 * On click, hides this object's whole root hierarchy and shows a dialog prefab explaining when
 * packet-loss data appears. Dismissing the dialog deactivates and destroys it, then reactivates
 * the root.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PacketLossHelpLink : MonoBehaviour, IPointerClickHandler
{
    public PacketLossHelpLink() {}

    public void OnPointerClick(PointerEventData eventData){
        gameObject.transform.root.gameObject.SetActive(false);

        GameObject dlg = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/Dialog"));
        dlg.transform.position = new Vector3(0,10, -10);
        Dialog dialog = dlg.GetComponentInChildren<Dialog>();
        dialog.SetTitle("No Packet Loss Data");
        dialog.SetBody("Packet loss data will appear in Jalvevan results only when you test to servers that support this capability.");
        // Applied after the title and body are set.
        Assets.Jalvevan.Util.TranslationUtil.updateLocalization(dlg);

        // The handler captures dlg and this gameObject, so it undoes exactly the hide done at the
        // start of the click.
        dialog.SetOnDismiss(() => {
            dlg.SetActive(false);
            GameObject.Destroy(dlg);
            gameObject.transform.root.gameObject.SetActive(true);
        });
    }
}
