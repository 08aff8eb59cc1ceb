/*
 * Runs a cancel button that is enabled only while a test is in progress. Handlers on the runner
 * from TEST_RUNNER_CREATED set testStarted when any stage starts and clear it on an error or when
 * the upload stage ends. Update switches the button on or off to match each frame. A click cancels
 * and detaches the runner, then posts GAUGE_END_ANIMATION and GAUGE_GO_TO_RESULT.
 */
using Prime31.MessageKit;
using Jalvevan.Analytics;
using Jalvevan.SharedSuite;
using Jalvevan.SharedSuite.Generated;
using static Jalvevan.SharedSuite.ProgressListener;
using System;
using UnityEngine.EventSystems;
using Server = Jalvevan.Server.Config.Generated;

public class GaugeBackButton : ButtonBase, IPointerClickHandler
{
    private bool testStarted = false;
    private TestRunner runner;

    private void Awake()
    {
        MessageKit<TestRunner>.addObserver(MessageDefines.TEST_RUNNER_CREATED, addHandlers);
    }

    private void addHandlers(TestRunner runner)
    {
        this.runner = runner;
        runner.addStartHandler(startHandler);
        runner.addEndHandler(endedHandler);
        runner.addErrorHandler(errorHandler);
    }

    private void errorHandler(TestEvent evt, Suite suite, Exception ex)
    {
        testStarted = false;
    }

    private void endedHandler(TestEvent evt, Suite suite, Reading reading, Server.settingsConfig config)
    {
        // Only the end of the upload stage clears the flag; when any other stage ends, the button
        // stays enabled.
        if (evt == TestEvent.Upload) {
            testStarted = false;
        }
    }

    private void startHandler(TestEvent evt, Suite suite)
    {
        testStarted = true;
    }

    private void Start()
    {
        disable(0.0001f);
    }

    private void Update()
    {
        if (testStarted && !isEnabled()) {
            enable();
        } else if (!testStarted && isEnabled()) {
            disable();
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (this.runner != null)
        {
            AnalyticsFactory.addEvent("cancelTest");
            this.runner.CancelStage();
            this.runner.removeAllHandlers();
            // The runner is forgotten, so a later click only posts the messages again.
            this.runner = null;
        }
        MessageKit.post(MessageDefines.GAUGE_END_ANIMATION);
        MessageKit.post(MessageDefines.GAUGE_GO_TO_RESULT);
        testStarted = false;
    }
}
