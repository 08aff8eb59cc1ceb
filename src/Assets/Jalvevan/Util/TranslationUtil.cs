// The project's localization pass over whole objects (pages, dialogs, toasts).
using TMPro;
using UnityEngine;

namespace Assets.Jalvevan.Util
{
    public static class TranslationUtil
    {
        /// <summary>
        /// Replaces every text under root, inactive ones included, by its translation (a text with no
        /// translation keeps its own words) and gives it the current language's font where
        /// FontManager has one.
        /// </summary>
        public static void updateLocalization(this GameObject root)
        {
            if (root == null)
            {
                return;
            }
            TMP_FontAsset font = FontManager.Font();
            foreach (TMP_Text text in root.GetComponentsInChildren<TMP_Text>(true))
            {
                if (!string.IsNullOrEmpty(text.text))
                {
                    text.text = LocalizationText.GetText(text.text);
                }
                if (font != null)
                {
                    text.font = font;
                }
            }
        }
    }
}
