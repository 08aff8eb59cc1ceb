/*
 * Moves, scales and retires the gauge object as the test flow advances. GO_TO_CONNECTING moves it
 * down. START_CONNECTING_ANIMATIONS scales it to GoToConnectingScaleTo and then posts
 * CONNECT_TEST_STARTED, which starts the connecting animations. CONNECT_TEST_ENDED moves it down
 * again, but only on the first gauge. On GAUGE_END_ANIMATION it fades out, asks
 * Gauge.DisplayNewGauge for a replacement, and destroys itself after five seconds. Runner errors
 * are only flagged in the handler and handled in Update.
 */
using Prime31.MessageKit;
using UnityEngine;
using Prime31.ZestKit;
using System;
using Assets.Jalvevan.UI.Animation;
using Jalvevan.SharedSuite;
using Jalvevan.SharedSuite.Generated;
using static Jalvevan.SharedSuite.ProgressListener;

public class GaugeComponentAnim : MonoBehaviour
{
    
    public bool IsFirstTime = true;
    public float FirstTimeMoveDuration = 0.7f;
    public float FirstTimeMoveDelta = 6f;
    public float GoToConnectingDurationSecs = 0.3f;
    public float GoToConnectingScaleTo = 0.85f;
    public float GaugeXFadeTimeSeconds = 0.3f;
    /// <summary>
    /// Gauges created after the first one are moved down by this amount at Start.
    /// </summary>
    public float GaugeResetYOffset = 9;
    private ITween<Vector3> transition;

    private bool testErrored = false;

    private void OnEnable()
    {
        MessageKit.addObserver(MessageDefines.GO_TO_CONNECTING, moveDownOnStart);
        MessageKit.addObserver(MessageDefines.START_CONNECTING_ANIMATIONS, scaleUp);
        MessageKit.addObserver(MessageDefines.CONNECT_TEST_ENDED, moveDown);
        MessageKit.addObserver(MessageDefines.GAUGE_END_ANIMATION, gaugeEnd);
        MessageKit<TestRunner>.addObserver(MessageDefines.TEST_RUNNER_CREATED, addHandlers);
    }

    private void addHandlers(TestRunner runner)
    {
        runner.addErrorHandler(errorHandler);
    }

    private void errorHandler(TestEvent evt, Suite suite, Exception ex)
    {
        testErrored = true;
    }

    private void Start()
    {
        if (!IsFirstTime) {
            Vector3 pos = this.transform.localPosition;
            this.transform.localPosition = new Vector3(pos.x, pos.y - GaugeResetYOffset, pos.z);
        }
    }

    private void Update()
    {
        // The flag is handled here, once, and cleared first so the error dialog is shown only once
        // per error.
        if (testErrored) {
            testErrored = false;
            gaugeEnd();
            // Unsubscribing before the post keeps this gauge from running gaugeEnd a second time,
            // while other observers such as GaugeAnim still receive the message.
            MessageKit.removeObserver(MessageDefines.GAUGE_END_ANIMATION, gaugeEnd);
            MessageKit.post(MessageDefines.GAUGE_END_ANIMATION);
            NavigationManager.ShowErrorDialog();
        }
    }

    private void gaugeEnd()
    {
        if (this.gameObject != null) {
            this.gameObject.FadeOut(GaugeXFadeTimeSeconds).setCompletionHandler(tw =>
            {
                Jalvevan.Util.Gauge.DisplayNewGauge(this.transform, this.gameObject);
            }).start();
        }

        // The object is destroyed 5 s later whether or not the 0.3 s fade has finished.
        this.Invoke("destroyOldGauge", 5);
    }

    private void destroyOldGauge()
    {
        Destroy(this.gameObject);
    }

    private void scaleUp()
    {
        var tr = this.transform;
        var tween = tr.ZKlocalScaleTo(new Vector3(GoToConnectingScaleTo, GoToConnectingScaleTo, 1), GoToConnectingDurationSecs)
            .setEaseType(EaseType.CubicOut);
        tween.setCompletionHandler(tween1 =>
        {
            // This post starts the connecting circle, connecting text and Go text animations.
            MessageKit.post(MessageDefines.CONNECT_TEST_STARTED);
        });
        tween.start();
    }

    private void moveDownOnStart()
    {
        // The move here always uses 0.3 s; the second move on CONNECT_TEST_ENDED uses
        // FirstTimeMoveDuration.
        transition = gameObject.MoveDown(FirstTimeMoveDelta, 0.3f);
        transition.start();
    }

    private void moveDown()
    {
        if (IsFirstTime) {
            transition = gameObject.MoveDown(FirstTimeMoveDelta, FirstTimeMoveDuration);
            transition.start();
        }
    }

    private void OnDisable()
    {
        MessageKit.removeObserver(MessageDefines.CONNECT_TEST_ENDED, moveDown);
        MessageKit.removeObserver(MessageDefines.GO_TO_CONNECTING, moveDownOnStart);
        MessageKit.removeObserver(MessageDefines.GAUGE_END_ANIMATION, gaugeEnd);
        MessageKit.removeObserver(MessageDefines.START_CONNECTING_ANIMATIONS, scaleUp);
        MessageKit<TestRunner>.removeObserver(MessageDefines.TEST_RUNNER_CREATED, addHandlers);
    }
}
