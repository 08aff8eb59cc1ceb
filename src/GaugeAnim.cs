/*
 * Drives the speed gauge during a test. It creates a TestRunner, reveals the gauge on
 * START_GAUGE_ANIMATIONS, and each frame turns the latest speed reading into needle and highlight
 * positions through a SmoothedFloat. Handlers on the runner passed with TEST_RUNNER_CREATED write
 * non-latency speeds to currentValue and set stage flags. Update consumes those flags: it drops
 * the target to zero and, once the needle has settled, starts the next stage or ends the test with
 * GAUGE_END_ANIMATION. Tweens started here are kept in tweens so that endGaugeAnimations can stop
 * them together.
 */
using Prime31.MessageKit;
using Prime31.ZestKit;
using Jalvevan.SharedSuite;
using Jalvevan.SharedSuite.Generated;
using static Jalvevan.SharedSuite.ProgressListener;
using System.Collections.Generic;
using UnityEngine;
using Server = Jalvevan.Server.Config.Generated;

public class GaugeAnim : MonoBehaviour
{

    public GameObject GaugeRoot;
    public BuildCircleMesh Gauge;
    /// <summary>
    /// This is the arc that follows the needle. It starts as the download highlight and is swapped
    /// to the upload one after the first stage that is not the last one ends.
    /// </summary>
    private BuildCircleMesh GaugeHighlight;
    public BuildCircleMesh GaugeHighlightDownload;
    public BuildCircleMesh GaugeHighlightUpload;
    public GameObject NumberParent;
    public GameObject GaugeNeedle;
    public float GaugeCompleteTimeSeconds = 2f;

    private TestRunner testRunner;
    /// <summary>
    /// currentValue and the flags below are written by runner handlers and read in Update.
    /// </summary>
    private volatile float currentValue = 0f;

    private volatile bool transitionScreen = false;

    /// <summary>
    /// finishedStage is set when a stage ends and cleared by Update only after the needle has
    /// fallen back near zero.
    /// </summary>
    private volatile bool finishedStage = false;
    /// <summary>
    /// latencyFinishedStage gates the stage start made by the polling task once the number labels
    /// have appeared.
    /// </summary>
    private volatile bool latencyFinishedStage = false;
    /// <summary>
    /// Labels at or below the current speed get whiteColor; labels above it get blueColor.
    /// </summary>
    private Color32 whiteColor = new Color32(200, 200, 200, 255);
    private Color32 blueColor = new Color32(35, 47, 78, 255);

    private TMPro.TextMeshPro[] numberChildren;

    private List<ITweenable> tweens = new List<ITweenable>();

    private SmoothedFloat gaugeSpeedSmoothedFloat;

    private void OnEnable()
    {
        MessageKit.addObserver(MessageDefines.START_GAUGE_ANIMATIONS, startGaugeAnimations);
        MessageKit.addObserver(MessageDefines.GAUGE_END_ANIMATION, endGaugeAnimations);
        MessageKit<TestRunner>.addObserver(MessageDefines.TEST_RUNNER_CREATED, addHandlers);
    }

    private void endGaugeAnimations()
    {
        foreach (var tween in tweens) {
            // Each tween is stopped without being brought to completion, so their completion
            // handlers, such as the one starting the next stage, do not fire.
            tween.stop(false, false);
        }

        GaugeNeedle.GetComponent<MeshRenderer>().sharedMaterial.SetFloat("_Alpha", 0);
        tweens.Clear();
    }

    private void addHandlers(TestRunner runner)
    {
        runner.addProgressHandler(progressHandler);
        runner.addEndHandler(endedHandler);
    }

    private void Start()
    {
        currentValue = 0;
        hideText(NumberParent);
        GaugeHighlight = GaugeHighlightDownload;

        var mat = Gauge.GetComponent<MeshRenderer>().sharedMaterial;
        // Gauge and needle use shared materials, so their opacity is reset here: the gauge is made
        // opaque and the needle hidden until its fade-in.
        mat.color = new Color(mat.color.r, mat.color.g, mat.color.b, 1f);
        GaugeNeedle.GetComponent<MeshRenderer>().sharedMaterial.SetFloat("_Alpha", 0);

        numberChildren = NumberParent.GetComponentsInChildren<TMPro.TextMeshPro>();

        this.gaugeSpeedSmoothedFloat = new SmoothedFloat(0f, 0.2f);
        gaugeSpeedSmoothedFloat.easeType = EaseType.Linear;

        this.testRunner = new TestRunner();
    }

    private void progressHandler(TestEvent evt, Suite suite, Reading reading)
    {
        // Latency readings leave currentValue alone, so they never move the needle.
        if (evt != TestEvent.Latency)
        {
            currentValue = reading.AsSpeedMbps();
        }
    }

    private void endedHandler(TestEvent evt, Suite suite, Reading reading, Server.settingsConfig config)
    {
        // A stage index equal to count − 1 is the last stage; with three stages, ending stage 2
        // triggers the screen transition. A latency stage that is not last only sets
        // latencyFinishedStage.
        if (suite.getCurrentStage() == suite.getSuiteConfig().getStageConfigs().Count - 1) {
            transitionScreen = true;
            finishedStage = true;
        } else if (evt != TestEvent.Latency) {
            finishedStage = true;
        }

        if (evt == TestEvent.Latency) {
            latencyFinishedStage = true;
        }
    }
    private void Update()
    {
        if (finishedStage) {
            // The target is forced to zero on every frame while a stage has ended, so the smoothed
            // needle sweeps back down.
            currentValue = 0;

            // The next step waits until the smoothed value is below 0.08, so the needle visibly
            // returns to rest before a new stage begins.
            if (gaugeSpeedSmoothedFloat.value < 0.08f) {
                finishedStage = false;
                // Resetting both ends keeps the next stage from starting with the smoothing still
                // mid-way.
                gaugeSpeedSmoothedFloat.resetFromAndToValues(0f, 0f);
                if (transitionScreen) {
                    transitionScreen = false;
                    testRunner.CancelStage();
                    // The runner is cancelled before GAUGE_END_ANIMATION is posted. The post also
                    // reaches endGaugeAnimations in this class.
                    MessageKit.post(MessageDefines.GAUGE_END_ANIMATION);
                } else {
                    // Check if we need to go into upload stage and update highlight
                    if (GaugeHighlightUpload != null) {
                        GaugeHighlight = GaugeHighlightUpload;
                        GaugeHighlight.gameObject.FadeIn(0.001f).start();
                    }

                    testRunner.StartNextStage();
                }
            }
        }

        float smoothedSpeed = gaugeSpeedSmoothedFloat.value;

        updateNeedleWithValue(smoothedSpeed);
        // Below 0.5 the labels keep their current colours.
        if (smoothedSpeed > 0.5)
            highlightText(smoothedSpeed);

        // The new target is set after the current smoothed value is drawn, so a reading shows up
        // from the next frame onwards.
        gaugeSpeedSmoothedFloat.setToValue(currentValue);
    }

    private void updateNeedleWithValue(float val)
    {
        // Update keeps running while parts of the gauge may be missing, so drawing is skipped
        // rather than failing.
        if (GaugeNeedle == null || GaugeHighlight == null
            || GaugeNeedle.transform == null || GaugeNeedle.transform.parent == null) {
            return;
        }

        float angle = Jalvevan.Util.Gauge.CalculateAngleFromMbps(val);
        GaugeNeedle.transform.parent.localEulerAngles = new Vector3(0f, 0f, angle);
        // The arc's end angle mirrors the needle angle; for example, a needle at 90° gives
        // endAngle 270.
        GaugeHighlight.endAngle = 360.0f - angle;
    }

    private void startGaugeAnimations()
    {
        GaugeHighlight.gameObject.FadeIn(0.001f).start();

        float delayTesting = 0.27f;

        // After a 0.27 s delay, the gauge circle's angle sweeps from 40 to 320 over
        // GaugeCompleteTimeSeconds, which defaults to 2 s. The needle and labels appear only when
        // this sweep completes.
        FloatTween gaugeHighlightTween = new FloatTween(new CircleAngleTweenTarget(Gauge), 40f, 320f, GaugeCompleteTimeSeconds);
        gaugeHighlightTween.setDelay(delayTesting);
        gaugeHighlightTween.setEaseType(EaseType.Linear);
        tweens.Add(gaugeHighlightTween);

        gaugeHighlightTween.setCompletionHandler(tw =>
        {
            FloatTween needleFade = new FloatTween(new MaterialAlphaTweenTarget(GaugeNeedle.GetComponent<MeshRenderer>().sharedMaterial),
                0, 1, 0.7f);
            tweens.Add(needleFade);
            needleFade.start();

            // This fetches the labels again into a local array that shadows the field.
            TMPro.TextMeshPro[] numberChildren = NumberParent.GetComponentsInChildren<TMPro.TextMeshPro>();
            float currentDelay = 0;
            foreach (var child in numberChildren) {
                child.alpha = 0;
                child.faceColor = whiteColor;
                // Each label fades in over 0.15 s and then tints from white to blue over 0.1 s,
                // one after the other.
                ITween<float> textAppear = new FloatTween(new PropertyTarget<float>(child, "alpha"),
                    0, 1, 0.15f)
                    .setDelay(currentDelay);

                ITween<Color32> textColor = new Color32Tween(new PropertyTarget<Color32>(child, "faceColor"),
                    whiteColor, blueColor, 0.1f).setDelay(currentDelay);

                TweenChain numberChain = new TweenChain();
                numberChain.appendTween(textAppear).appendTween(textColor);

                // Only the last label's chain installs the latency poll, found by comparing
                // against the array's final element.
                if (child == numberChildren[numberChildren.Length - 1]) {
                    numberChain.setCompletionHandler(sct =>
                    {
                        // Polls every 0.1 s until the latency stage has ended, then starts the
                        // next stage once. Kept in tweens, so endGaugeAnimations stops it too.
                        tweens.Add(ActionTask.every(0.1f, null, act =>
                        {
                            // Wait until latency is complete so the test doesn't seem like it ended
                            if (latencyFinishedStage) {
                                act.stop(true, false);
                                testRunner.StartNextStage();
                                GaugeNeedle.transform.parent.GetComponent<Camera>().enabled = true;
                            }
                        }));
                    });
                }

                tweens.Add(numberChain);
                numberChain.start();

                // Labels are staggered by 0.04 s, so the fifth label starts 0.16 s after the
                // first.
                currentDelay += 0.04f;
            }
        }).start();

        // The runner is initialised and its first stage started 0.32 s after the sweep begins,
        // while the gauge is still sweeping. The stage after it is started by the latency poll.
        ActionTask.afterDelay(delayTesting + 0.05f, null, tw =>
        {
            var instance = Jalvevan.GlobalTestConfiguration.Instance;
            testRunner.Init(instance.GetCurrentServer(),
                                   instance.GetServerConfigOptions(),
                                   instance.GetServerConfigClient(),
                                   instance.GetPacketLossConfig(),
                                   instance.Location);

            testRunner.StartNextStage();
        });
    }

    private void hideText(GameObject parent)
    {
        TMPro.TextMeshPro[] newNumberChildren = parent.GetComponentsInChildren<TMPro.TextMeshPro>();
        foreach (var child in newNumberChildren) {
            child.alpha = 0;
        }
    }

    private void highlightText(float speed)
    {
        foreach (var child in numberChildren) {
            // Each label's text is parsed as a number and compared with the smoothed speed to
            // choose its colour.
            var num = float.Parse(child.text);
            if (num <= speed) {
                child.faceColor = whiteColor;
            } else {
                child.faceColor = blueColor;
            }
        }
    }

    private void OnDisable()
    {
        MessageKit.removeObserver(MessageDefines.START_GAUGE_ANIMATIONS, startGaugeAnimations);
        MessageKit.removeObserver(MessageDefines.GAUGE_END_ANIMATION, endGaugeAnimations);
        MessageKit<TestRunner>.removeObserver(MessageDefines.TEST_RUNNER_CREATED, addHandlers);

    }

    private void OnDestroy()
    {
        // Stop Updates to stop test runner
        if (testRunner != null) {
            // This stops this class's own runner and detaches its handlers when the gauge object
            // is destroyed.
            testRunner.CancelStage();
            testRunner.removeAllHandlers();
        }
    }
}
