/*
 * Shared base for pages, where Localize runs translation over the entire hierarchy under the
 * page's scene root, not only the page itself.
 */
using Assets.Jalvevan.Util;
using UnityEngine;

public class BasePage : MonoBehaviour
{
    protected void Localize()
    {
        setLocalization();
    }

    private void setLocalization()
    {
        var root = transform.root.gameObject;
        TranslationUtil.updateLocalization(root);
    }
}
