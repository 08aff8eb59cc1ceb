/*
 * Fades the connecting label in and slides it to a fixed local position on CONNECT_TEST_STARTED,
 * then fades it out on CONNECT_TEST_ENDED. The fade-out uses the circle's degree-based timing:
 * with defaults it is delayed 1.3 × (70 + 130) / 360 ≈ 0.72 s and lasts 1.3 × 80 / 360 ≈ 0.29 s.
 */
using UnityEngine;
using Prime31.MessageKit;
using Prime31.ZestKit;

public class ConnectingTextAnim : MonoBehaviour
{

    public float CircleCompleteTimeSeconds = 1.3f;
    public float CircleInitialRotationDegrees = 70f;
    public float TextFadeOutStartDegrees = 130f;
    public float TextFadeOutDegree = 80f;
    private TMPro.TextMeshPro connectingText;

    private void OnEnable()
    {
        MessageKit.addObserver(MessageDefines.CONNECT_TEST_STARTED, animAppearance);
        MessageKit.addObserver(MessageDefines.CONNECT_TEST_ENDED, animDisappearance);
    }

    private void Start()
    {
        connectingText = base.gameObject.GetComponent<TMPro.TextMeshPro>();
        // The label starts transparent, so only the appearance fade reveals it.
        connectingText.alpha = 0;
    }

    private void animAppearance()
    {
        connectingText.FadeIn(0.3f).start();
        // This targets an absolute local position, not an offset from the current one.
        connectingText.transform.ZKlocalPositionTo(new Vector3(-4f, 0f, 60), 0.3f).start();
    }

    private void animDisappearance()
    {
        float duration = (CircleCompleteTimeSeconds * TextFadeOutDegree / 360);

        connectingText.FadeOut(duration)
            .setDelay(CircleCompleteTimeSeconds * (CircleInitialRotationDegrees + TextFadeOutStartDegrees) / 360)
            .start();
    }

    private void OnDisable()
    {
        MessageKit.removeObserver(MessageDefines.CONNECT_TEST_STARTED, animAppearance);
        MessageKit.removeObserver(MessageDefines.CONNECT_TEST_ENDED, animDisappearance);
    }
}
