/*
 * Base for fading buttons, where the BoxCollider's enabled flag doubles as the visible state.
 * Enable fades the sprite in and turns the collider on when the fade completes, while disable
 * turns the collider off at once and fades the sprite out. Subclasses react to navigation by
 * overriding onTransition, which is registered in OnEnable and removed in OnDisable.
 */
using Assets.Jalvevan.UI.Animation;
using Prime31.ZestKit;
using UnityEngine;

public abstract class ButtonBase : MonoBehaviour
{
    private ITween<float> fadeTween;

    public float Duration = 0.2f;

    private void OnEnable()
    {
        NavigationManager.AddTransitionCallback(onTransition);
    }

    protected virtual void onTransition(string prev, string next, object context)
    {
    }

    protected void disable()
    {
        disable(Duration);
    }

    protected void disable(float duration)
    {
        // A fade-in still running is stopped, so its completion handler does not turn the collider
        // on after the hide.
        if (fadeTween != null && fadeTween.isRunning())
            fadeTween.stop();
        else if (!isEnabled())
            return;

        gameObject.GetComponent<BoxCollider>().enabled = false;
        SpriteRenderer sprite = gameObject.GetComponent<SpriteRenderer>();
        if (sprite != null)
        {
            sprite.FadeOut(duration).start();
        }
    }

    protected void enable()
    {
        // During a fade-in the collider is still off, so only the running check stops a second
        // fade-in from starting.
        if (isEnabled() || (fadeTween != null && fadeTween.isRunning()))
            return;

        SpriteRenderer sprite = gameObject.GetComponent<SpriteRenderer>();
        if (sprite != null)
        {
            fadeTween = gameObject.GetComponent<SpriteRenderer>().FadeIn(Duration);
            fadeTween.setCompletionHandler(tw =>
            {
                gameObject.GetComponent<BoxCollider>().enabled = true;
            }).start();
        }
        else
        {
            // Without a sprite there is nothing to fade, so the button becomes clickable at once.
            gameObject.GetComponent<BoxCollider>().enabled = true;
        }
    }

    protected bool isEnabled()
    {
        return gameObject.GetComponent<BoxCollider>().enabled;
    }

    private void OnDisable()
    {
        NavigationManager.RemoveTransitionCallback(onTransition);
    }
}
