/*
 * Starts invisible with empty text; Show fades in, stays for VisibleDuration, fades out and
 * destroys its GameObject, so each toast is shown once.
 */
using UnityEngine;
using TMPro;
using Prime31.ZestKit;

public class Toast : MonoBehaviour
{
    public float FadeDuration = 0.5f;
    public float VisibleDuration = 1.0f;
    public TMP_Text Body;

    void Awake()
    {
        Body.text = string.Empty;
        // A near-zero fade hides the object at once without a visible animation.
        gameObject.FadeOut(.00001f).start();
    }

    public void SetBody(string body)
    {
        Body.text = body;
    }

    public void Show()
    {
        // With the default durations the toast lasts 0.5 + 1.0 + 0.5 = 2 seconds after Show.
        gameObject.FadeIn(FadeDuration).setCompletionHandler(tw => 
        {
            Prime31.ZestKit.ActionTask.afterDelay(VisibleDuration, null, (act) =>
            {
                gameObject.FadeOut(FadeDuration).setCompletionHandler(tw1 =>
                {
                    Destroy(gameObject);
                }).start();
            });               
        }).start();
    }
}
