/*
 * Opens a URL for a link clicked in the TextMeshPro text on this object. A click finds the link
 * under the pointer and reads its id. The id is mapped to a URL from a fixed set, then from pairs
 * added through addLink. About-page links are also logged to analytics. Start caches the text
 * component, so it must run before clicks arrive.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

using System.Collections.Generic;
using Jalvevan.Analytics;

public class Links : MonoBehaviour, IPointerClickHandler {
    private TMP_Text aboutTextMesh;
    private List<KeyValuePair<string, string>> additionalLinks = new List<KeyValuePair<string, string>>();

    public void Start () {
        aboutTextMesh = gameObject.GetComponent<TMP_Text> ();
	}

    /// <summary>
    /// Added pairs are searched in insertion order, so for a repeated id the first one wins. The
    /// fixed ids in urlForId are checked first and take precedence.
    /// </summary>
    public void addLink(string id, string url)
    {
        additionalLinks.Add(new KeyValuePair<string, string>(id, url));
    }

    /// <summary>
    /// Only these three ids count as about-page links; "update" has a URL but is not logged.
    /// </summary>
    private bool isAboutPageLink(string linkId)
    {
        if (linkId.Equals("privacy") || linkId.Equals("terms") || linkId.Equals("ralretix") )
        {
            return true;
        }
        return false;
    }

    private string urlForId(string linkId) {
        switch (linkId) {
        case "privacy":
            return "https://www.netmeter-vendor.example/privacy";
        case "terms":
            return "https://www.netmeter-vendor.example/terms";
        case "ralretix":
            return "https://www.vendor-corp.example";
        case "update":
            return "https://www.netmeter-vendor.example/apps/desktop";
        default:
            break;
        }

        foreach(KeyValuePair<string, string> kvp in additionalLinks)
        {
            if (linkId.Equals(kvp.Key))
            {
                return kvp.Value ;
            }
        }

        // An unknown id yields an empty string, which is still passed to OpenURL.
        return string.Empty;
    }

    public void OnPointerClick (PointerEventData eventData) {
        int linkIndex = -1;
        // An exact type check picks the overlay-UI or the world-space overload of the link hit
        // test.
        if (aboutTextMesh.GetType () == typeof(TextMeshProUGUI)) {
            linkIndex = TMP_TextUtilities.FindIntersectingLink (aboutTextMesh as TextMeshProUGUI, eventData.position, eventData.pressEventCamera);
        } else {
            linkIndex = TMP_TextUtilities.FindIntersectingLink (aboutTextMesh as TextMeshPro, eventData.position, eventData.pressEventCamera);
        }
        if (linkIndex >= 0) {
            // The index refers to the text's link table, so the link id comes from the markup
            // under the pointer.
            TMP_LinkInfo linkInfo = aboutTextMesh.textInfo.linkInfo [linkIndex];
            string linkId = linkInfo.GetLinkID();
            if (isAboutPageLink(linkId))
            {
                string name = "tapAboutPageLink";
                Dictionary<string,string> eventMap = new Dictionary<string,string>();
                // The resolved URL is logged, not the link id.
                eventMap.Add("aboutPageLink", urlForId(linkInfo.GetLinkID()));
                AnalyticsFactory.addEvent(name, eventMap);
            }
            Application.OpenURL (urlForId(linkId));
        }
    }
}
