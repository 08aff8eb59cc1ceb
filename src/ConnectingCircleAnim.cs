/*
 * Spins the connecting circle until a test server is available, then cross-fades its two circle
 * materials and hands off to the gauge. On CONNECT_TEST_STARTED it starts a stopwatch and runs a
 * rotation chain. When each chain finishes, it checks GlobalTestConfiguration for a current server
 * and either runs another chain or gives up after MAX_CONNECTING_TRIES, logging the elapsed time
 * to analytics either way. Once a server exists it posts CONNECT_TEST_ENDED, and the cross-fade's
 * completion posts START_GAUGE_ANIMATIONS. Every duration here is a fraction of a full turn,
 * degrees / 360 × CircleCompleteTimeSeconds.
 */
using Prime31.MessageKit;
using Prime31.ZestKit;
using Jalvevan.Analytics;
using UnityEngine;

public class ConnectingCircleAnim : MonoBehaviour
{
    public GameObject CircleTop;
    public GameObject CircleBottom;
    public float CircleCompleteTimeSeconds = 1.3f;
    public float CircleInitialRotationDegrees = 70f;
    public float CircleXFadeStartDegrees = 90f;
    public float CircleXFadeOverDegree = 110f;
    public float CircleBottomFadeOutDegree = 100f;
    /// <summary>
    /// These hold sharedMaterial, so alpha changes apply to every renderer using the same material,
    /// not just this circle.
    /// </summary>
    private Material topMaterial;
    private Material bottomMaterial;
    private const int MAX_CONNECTING_TRIES = 60;

    private void OnEnable()
    {
        MessageKit.addObserver(MessageDefines.CONNECT_TEST_STARTED, animRotateCircles);
    }

    private void Start()
    {
        topMaterial = CircleTop.GetComponent<MeshRenderer>().sharedMaterial;
        bottomMaterial = CircleBottom.GetComponent<MeshRenderer>().sharedMaterial;

        // Bottom starts invisible and top opaque; the cross-fade later swaps them.
        bottomMaterial.SetFloat("_Alpha", 0);
        topMaterial.SetFloat("_Alpha", 1);
    }

    private void animRotateCircles()
    {
        System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
        watch.Start();
        rotateAgain(watch, 1);
    }

    private void rotateAgain(System.Diagnostics.Stopwatch watch, int tries)
    {
        // A fresh chain always starts again from the first absolute step, so retries repeat the
        // same sweep rather than accumulating rotation.
        TweenChain chain = newRotation(-1f * CircleInitialRotationDegrees);

        chain.setCompletionHandler(tw =>
        {
            if (Jalvevan.GlobalTestConfiguration.Instance.GetCurrentServer() == null)
            {
                // tries starts at 1, so at most 60 chains run. With the default 1.3 s, each chain
                // lasts 5 × 1.3 / 6 ≈ 1.08 s, about 65 s in total.
                if (tries < MAX_CONNECTING_TRIES)
                {
                    // The stopwatch keeps running across retries, so each retry logs the total
                    // time since the first chain.
                    AnalyticsFactory.Tracker.addTiming("Gauge", "GoEndToPingStartRetry", (long)watch.Elapsed.TotalMilliseconds);
                    rotateAgain(watch, (tries + 1));
                }
                else
                {
                    watch.Stop();
                    AnalyticsFactory.Tracker.addTiming("Gauge", "GoEndToPingStartFailed", (long)watch.Elapsed.TotalMilliseconds);
                }
            } else
            {
                watch.Stop();
                AnalyticsFactory.Tracker.addTiming("Gauge", "GoEndToPingStart", (long)watch.Elapsed.TotalMilliseconds);
                completeRotationAndXFade(tw);
            }
        });

        chain.start();
    }

    private void completeRotationAndXFade(TweenChain tween)
    {
        // This final rotation runs alongside the fade chain rather than before it; the
        // cross-fade's delay lines the fade up with the rotation's progress.
        newRotation(-1f * CircleInitialRotationDegrees).start();

        MessageKit.post(MessageDefines.CONNECT_TEST_ENDED);

        TweenChain chain = new TweenChain();
        chain.appendTween(createXFade());
        chain.appendTween(createCircleBottomFadeOut());

        chain.start();
    }

    private TweenParty createXFade()
    {
        // With defaults: 1.3 × 110 / 360 ≈ 0.40 s for both halves of the cross-fade.
        float duration = (CircleCompleteTimeSeconds * CircleXFadeOverDegree / 360);

        ITween<float> xfadeTopTween = new FloatTween(
            new MaterialAlphaTweenTarget(topMaterial),
            1f, 0f, duration).setFrom(1f).setEaseType(EaseType.Linear);

        ITween<float> xfadeBottomTween = new FloatTween(
            new MaterialAlphaTweenTarget(bottomMaterial),
            0f, 1f, duration).setEaseType(EaseType.Linear);

        TweenParty tParty = new TweenParty(duration);
        tParty.addTween(xfadeTopTween)
            .addTween(xfadeBottomTween)
            .setDelay(CircleCompleteTimeSeconds * (CircleInitialRotationDegrees + CircleXFadeStartDegrees) / 360)
            .setEaseType(EaseType.Linear);

        tParty.setCompletionHandler(tw =>
        {
            MessageKit.post(MessageDefines.START_GAUGE_ANIMATIONS);
        });

        return tParty;
    }

    /// <summary>
    /// Builds five steps (i = 1..5), each rotating to the absolute z angle angle × i and lasting
    /// CircleCompleteTimeSeconds / 6. With angle −70 the targets are −70, −140, −210, −280 and
    /// −350.
    /// </summary>
    private TweenChain newRotation(float angle)
    {
        TweenChain chain = new TweenChain();
        for (int i = 1, max = 6; i < max; i++)
        {

            // A 360° limit lets RotateTowards reach its target in one call, so rot is exactly the
            // Euler rotation.
            Quaternion rot = Quaternion.RotateTowards(Quaternion.identity,
            Quaternion.Euler(0, 0, angle * i), 360);
            chain.appendTween(this.transform
            .ZKlocalRotationTo(rot, (CircleCompleteTimeSeconds / max))
            .setEaseType(EaseType.Linear));
        }

        return chain;
    }

    private ITween<float> createCircleBottomFadeOut()
    {
        // This runs after the cross-fade because it is appended to the same chain. With defaults
        // it lasts 1.3 × 100 / 360 ≈ 0.36 s.
        float duration = (CircleCompleteTimeSeconds * CircleBottomFadeOutDegree / 360);

        return new FloatTween(
            new MaterialAlphaTweenTarget(bottomMaterial),
            1f, 0f, duration).setFrom(1f).setEaseType(EaseType.Linear);
    }

    private void OnDisable()
    {
        MessageKit.removeObserver(MessageDefines.CONNECT_TEST_STARTED, animRotateCircles);
    }
}
