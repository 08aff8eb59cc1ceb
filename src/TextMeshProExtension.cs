/*
 * Alpha tweens for TextMeshPro text. All of them are built by Fade as a FloatTween on the text's
 * alpha property through PropertyTarget, starting from the alpha passed in.
 */
using Prime31.ZestKit;
using TMPro;
using UnityEngine;

public static class TextMeshProExtension
{
    public static ITween<float> FadeOutHalf(this TextMeshPro textMeshPro, float duration)
    {
        return textMeshPro.Fade(textMeshPro.alpha, 0.5f, duration);
    }
    public static ITween<float> FadeInHalf(this TextMeshPro textMeshPro, float duration)
    {
        // This matches FadeOutHalf exactly: both tween from the current alpha to 0.5, so the text
        // brightens or dims depending on where it starts.
        return textMeshPro.Fade(textMeshPro.alpha, 0.5f, duration);
    }
    public static ITween<float> FadeOut(this TextMeshPro textMeshPro, float duration)
    {
        return textMeshPro.Fade(textMeshPro.alpha, 0, duration);
    }
    public static ITween<float> FadeIn(this TextMeshPro textMeshPro, float duration)
    {
        return textMeshPro.Fade(textMeshPro.alpha, 1, duration);
    }
    public static ITween<float> Fade(this TextMeshPro textMeshPro, float from, float to, float duration)
    {
        return new FloatTween(new PropertyTarget<float>(textMeshPro, "alpha"), from, to, duration).setFrom(from);
    }
}
