/*
 * Alpha tweens for a SpriteRenderer. FadeOut, FadeIn and FadeInHalf start from the sprite's
 * current alpha and go to 0, 1 and 0.5. All of them go through Fade, which builds a FloatTween on
 * a SpriteRendererAlphaTarget.
 */
using Prime31.ZestKit;

public static class RendererExtension
{
    public static ITween<float> FadeOut(this UnityEngine.SpriteRenderer renderer, float duration)
    {
        return renderer.Fade(renderer.color.a, 0, duration);
    }

    public static ITween<float> FadeIn(this UnityEngine.SpriteRenderer renderer, float duration)
    {
        return renderer.Fade(renderer.color.a, 1, duration);
    }

    public static ITween<float> FadeInHalf(this UnityEngine.SpriteRenderer renderer, float duration)
    {
        return renderer.Fade(renderer.color.a, 0.5f, duration);
    }

    public static ITween<float> Fade(this UnityEngine.SpriteRenderer renderer, float from, float to, float duration)
    {
        return new FloatTween(new SpriteRendererAlphaTarget(renderer), from, to, duration).setFrom(from);
    }
}
