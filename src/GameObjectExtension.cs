/*
 * Tween helpers for a GameObject. The Move variants tween its world position by an offset. Fade
 * gathers alpha tweens for every TextMeshPro, SpriteRenderer, MeshRenderer material and
 * CanvasRenderer on the object and its children into one TweenParty. Each child goes through
 * shouldTween, which uses the Hidden tag so that children that were already invisible are not
 * faded back in.
 */
using Prime31.ZestKit;
using System.Linq;
using TMPro;
using UnityEngine;

public static class GameObjectExtension
{
    public static ITween<Vector3> MoveLeft(this GameObject gameObject, float delta, float duration)
    {
        return Move(gameObject, new Vector3(delta * -1, 0, 0), duration);
    }

    public static ITween<Vector3> MoveRight(this GameObject gameObject, float delta, float duration)
    {
        return Move(gameObject, new Vector3(delta, 0, 0), duration);
    }

    public static ITween<Vector3> MoveDown(this GameObject gameObject, float delta, float duration)
    {
        return Move(gameObject, new Vector3(0, delta * -1, 0), duration);
    }

    public static ITween<Vector3> MoveUp(this GameObject gameObject, float delta, float duration)
    {
        return Move(gameObject, new Vector3(0, delta, 0), duration);
    }

    public static ITween<Vector3> Move(this GameObject gameObject, Vector3 delta, float duration)
    {
        // The target comes from the position at call time. Example: MoveLeft(2, 1) at x=5 tweens
        // to x=3.
        Vector3 at = gameObject.transform.position;
        return gameObject.transform.ZKpositionTo(at + delta, duration);
    }

    public static ITween<float> FadeOut(this GameObject gameObject, float duration)
    {
        return gameObject.Fade(0, duration);
    }
    public static ITween<float> FadeIn(this GameObject gameObject, float duration)
    {
        return gameObject.Fade(1, duration);
    }
    public static ITween<float> Fade(this GameObject gameObject, float to, float duration)
    {
        TweenParty t = new TweenParty(duration);

        // TextMeshPro stuff
        TextMeshPro[] textMeshPros = gameObject.GetComponentsInChildren<TextMeshPro>();
        foreach (TextMeshPro textMeshPro in textMeshPros)
        {
            // A NaN alpha counts as fully transparent, so the tween gets a valid start value.
            float from = !float.IsNaN(textMeshPro.alpha) ? textMeshPro.alpha : 0;
            if (shouldTween(from, to, textMeshPro.gameObject))
            {
                t.addTween(textMeshPro.Fade(from, to, duration));
            }
        }
    
        // SpriteRenderer stuff
        SpriteRenderer[] spriteComponents = gameObject.GetComponentsInChildren<SpriteRenderer>();
        foreach (SpriteRenderer spriteComponent in spriteComponents)
        {
            float from = spriteComponent.color.a;
            if (shouldTween(from, to, spriteComponent.gameObject))
            {
                t.addTween(spriteComponent.Fade(from, to, duration));
            }
        }

        // MeshRenderer stuff
        MeshRenderer[] meshRenderers = gameObject.GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer meshRenderer in meshRenderers)
        {
            // sharedMaterial is the material asset shared by every renderer that uses it, so
            // fading one object changes the alpha of all of them.
            Material material = meshRenderer.sharedMaterial;
            if (material == null)
            {
                continue;
            }

            // Handle materials
            if (material.HasProperty("_Alpha"))
            {
                float from = material.GetFloat("_Alpha");
                if (shouldTween(from, to, meshRenderer.gameObject))
                {
                    ITween<float> tweenObj = new FloatTween(new MaterialAlphaTweenTarget(material), from, to, duration);
                    t.addTween(tweenObj);
                }
            }
            if (material.HasProperty("_Color"))
            {
                float from = material.color.a;
                if (shouldTween(from, to, meshRenderer.gameObject))
                {
                    // Unlike in the other branches, from is used here only for the Hidden check
                    // and is not passed to the tween.
                    t.addTween(material.ZKalphaTo(to, duration, "_Color"));
                }
            }
        }

        // Handle classic UI
        CanvasRenderer[] renderers = gameObject.GetComponentsInChildren<CanvasRenderer>();
        foreach (CanvasRenderer renderer in renderers)
        {
            float from = renderer.GetAlpha();
            if (shouldTween(from, to, renderer.gameObject))
            {
                ITween<float> tweenObj = new FloatTween(new CanvasAlphaTweenTarget(renderer), from, to, duration);
                t.addTween(tweenObj);
            }
        }

        // An object with none of these components gets an empty TweenParty.
        return t;
    }

    /// <summary>
    /// Returns true when the child should be tweened. Fading 0 to 0 tags the
    /// child Hidden and skips it. Fading in from 0 a child tagged Hidden removes the tag and also
    /// skips it, so that child stays at alpha 0.
    /// </summary>
    static bool shouldTween(float fadeValue, float to, GameObject obj)
    {
        // Example: a child at alpha 0 with no tag, faded to 0, is tagged Hidden. A later FadeIn
        // finds it at 0 and Hidden, sets it to Untagged and leaves it at 0, while the visible
        // children fade to 1. Both branches overwrite any tag the child had. A Hidden child with
        // nonzero alpha is still tweened. The Hidden tag must be defined in the project, because
        // assigning an undefined tag throws.
        if (fadeValue == 0 && to == 0 && !obj.CompareTag("Hidden"))
        {
            obj.tag = "Hidden";
            return false;
        }
        else if (fadeValue == 0 && to > 0 && obj.CompareTag("Hidden"))
        {
            obj.tag = "Untagged";
            return false;
        }

        return true;
    }
}
