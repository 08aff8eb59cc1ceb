/*
 * Shows the live reading of a running test as a number with a unit label and one of three stage
 * icons. The test runner handlers only write fields: the stage type at each start, the latest
 * latency in ms or speed in Mbps on progress, and a finished flag at each non-latency end. Update
 * turns these into the display. A stage change plays that stage's fades, and a finished flag
 * starts a countdown of the number to zero.
 */
using Prime31.MessageKit;
using Jalvevan.SharedSuite;
using Jalvevan.SharedSuite.Generated;
using static Jalvevan.SharedSuite.ProgressListener;
using TMPro;
using UnityEngine;
using Prime31.ZestKit;

public class SpeedUpdater : MonoBehaviour
{

    public TextMeshPro Numbers;
    public TextMeshPro Label;
    public SpriteRenderer[] Icons;
    public float FadeDuration = 0.1f;

    private volatile float lastValue;
    private volatile StageType stageType;
    private volatile StageType stageTypeAnimated;
    private bool finishedStage;

    private void OnEnable()
    {
        MessageKit<TestRunner>.addObserver(Note.PreparedListenersEvent, addHandlers);
    }

    private void addHandlers(TestRunner runner)
    {
        runner.addStartHandler(startedHandler);
        runner.addProgressHandler(progressHandler);
        runner.addEndHandler(endedHandler);
    }

    private void Start()
    {
        Numbers.alpha = 0f;
        Label.alpha = 0f;

        foreach (var icon in Icons)
        {
            Color color = icon.color;
            color.a = 0f;
            icon.color = color;
        }
        Label.alpha = 0f;
    }

    private void startedHandler(TestEvent evt, Suite suite)
    {
        finishedStage = false;
        lastValue = 0f;
        // Resetting lastValue here means a new stage shows 0 until its first progress reading.
        stageType = suite.getCurrentStageType();
    }

    private void progressHandler(TestEvent evt, Suite suite, Reading reading)
    {
        switch (evt)
        {
            case TestEvent.Latency:
                lastValue = reading.AsLatencyMS();
                break;
            default:
                lastValue = reading.AsSpeedMbps();
                break;
        }
    }

    private void endedHandler(TestEvent evt, Suite suite, Reading reading, Jalvevan.Server.Config.Generated.settingsConfig config)
    {
        if (evt != TestEvent.Latency)
        {
            finishedStage = true;
        }
    }

    private void Update()
    {
        // stageTypeAnimated holds the stage whose fades were already played, so each stage's
        // transition runs once.
        if (stageType != stageTypeAnimated)
        {
            lastValue = 0f;
            switch (stageType)
            {
                case StageType.StageTypeLatency:
                    Label.text = "ms";
                    Numbers.FadeIn(FadeDuration).start();
                    Label.FadeIn(FadeDuration).start();
                    // Icons is indexed 0 to 2 for latency, download and upload, so it needs at
                    // least three entries.
                    Icons[0].FadeIn(FadeDuration).start();
                    break;
                case StageType.StageTypeDownload:
                    TweenChain chain = new TweenChain();
                    // The label fades out over half the duration and swaps its text to "Mbps" only
                    // once it is invisible, then fades back in; with the default 0.1 s, each half
                    // is 0.05 s.
                    chain.appendTween(Label.FadeOut(FadeDuration / 2f)
                        .setCompletionHandler(tw => { Label.text = "Mbps"; }));
                    chain.appendTween(Label.FadeIn(FadeDuration / 2f));
                    chain.start();

                    Icons[0].FadeOut(FadeDuration).start();
                    Icons[1].FadeIn(FadeDuration).start();

                    startNumbersAnimation();
                    break;
                case StageType.StageTypeUpload:
                    Icons[1].FadeOut(FadeDuration).start();
                    // Upload leaves the label text unchanged and only swaps icons.
                    Icons[2].FadeIn(FadeDuration).start();
                    startNumbersAnimation();
                    break;
            }
            stageTypeAnimated = stageType;
        }

        // A finished stage starts one repeating task, and the flag is cleared so the next frame
        // starts no other. It ticks every 0.2 s, lowering the value toward zero.
        if (finishedStage)
        {
            finishedStage = false;
            ActionTask.every(0.2f, null, task =>
            {
                lastValue = Jalvevan.Util.Gauge.DecreaseFloat(lastValue);
                Numbers.text = lastValue.ToString("0.00");

                // Once the value reaches 0.1 or below, it snaps to 0 and the task stops itself.
                if (lastValue <= 0.1f)
                {
                    lastValue = 0f;
                    task.stop(true);
                    finishedStage = false;
                }
            });
        }
        else
        {
            // While the countdown task runs, this branch writes the same lastValue, so the text
            // follows it; two decimals turn 93.456 into "93.46".
            Numbers.text = lastValue.ToString("0.00");
        }
    }

    private void startNumbersAnimation()
    {
        TweenChain chain = new TweenChain();
        chain.appendTween(Numbers.FadeOut(FadeDuration / 2f));
        chain.appendTween(Numbers.FadeIn(FadeDuration / 2f));
        chain.start();
    }

    private void OnDisable()
    {
        MessageKit<TestRunner>.removeObserver(Note.PreparedListenersEvent, addHandlers);
    }
}
