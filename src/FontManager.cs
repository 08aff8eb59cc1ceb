/*
 * Picks a TextMesh Pro font asset for the current LocalizationText.Language, loading it from
 * Resources once and caching it in a static field.
 */
using TMPro;
using UnityEngine;

public class FontManager
{

    static TMP_FontAsset font;
    /// <summary>
    /// The cache is checked only for null, so after the first successful load, a later language
    /// change still returns the first font. A language not listed leaves font null, so null is
    /// returned and the lookup runs again on the next call.
    /// </summary>
    public static TMP_FontAsset Font()
    {
        if (font == null)
        {
            switch (LocalizationText.Language)
            {
                case "ar":
                    font = Resources.Load<TMP_FontAsset>("Fonts & Materials/NotoNaskhArabic-Regular SDF");
                    break;
                case "ja":
                    font = Resources.Load<TMP_FontAsset>("Fonts & Materials/NotoSansCJKjp-Medium SDF");
                    break;
                case "ko":
                    font = Resources.Load<TMP_FontAsset>("Fonts & Materials/NotoSansCJKkr-Medium SDF");
                    break;
                case "pl":
                    font = Resources.Load<TMP_FontAsset>("Fonts & Materials/NotoSans-Regular SDF - Polish");
                    break;
                case "ru":
                    font = Resources.Load<TMP_FontAsset>("Fonts & Materials/NotoSans-Regular SDF ru");
                    break;
                case "th":
                    font = Resources.Load<TMP_FontAsset>("Fonts & Materials/NotoSansThai-Regular SDF");
                    break;
                case "zh-Hans":
                    font = Resources.Load<TMP_FontAsset>("Fonts & Materials/NotoSansCJKsc-Medium SDF");
                    break;
                case "zh-Hant":
                    font = Resources.Load<TMP_FontAsset>("Fonts & Materials/NotoSansCJKtc-Medium SDF");
                    break;
            }
        }
        return font;
    }
}
