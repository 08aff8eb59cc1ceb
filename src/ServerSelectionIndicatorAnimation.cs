/*
 * Animates a row of child text dots as a looping wave while the download or upload stage of a test
 * runs. Test runner start and end handlers, hooked once listeners are prepared, set currentEvent
 * and showDots. Update reads them each frame and, when no wave is running, rebuilds one TweenChain
 * per dot and starts them. The chain started last clears isAnimationInProgress on completion, so
 * the next Update starts the following wave. An upload end or the return of test results stops the
 * chains and hides the dots.
 */
using Prime31.MessageKit;
using Jalvevan.SharedSuite;
using Jalvevan.SharedSuite.Generated;
using static Jalvevan.SharedSuite.ProgressListener;
using TMPro;
using UnityEngine;
using Prime31.ZestKit;

public class ServerSelectionIndicatorAnimation : MonoBehaviour
{
    private TextMeshPro[] dots;
    private bool showDots;
    private TestEvent currentEvent;
    private TweenChain[] currentAnimations;
    private bool isAnimationInProgress;

    private void Awake()
    {
        MessageKit<TestRunner>.addObserver(Note.PreparedListenersEvent, addHandlers);
        MessageKit.addObserver(Note.TestEndResultsToBootstrapEvent, animEnd);
    }

    private void animEnd()
    {
        showDots = false;
        if(currentAnimations != null)
        {
            stopAnimation();
            hideDots(); 
        }
    }

    private void addHandlers(TestRunner runner)
    {
        runner.addStartHandler(startHandler);
        runner.addEndHandler(endedHandler);
    }

    private void startHandler(TestEvent evt, Suite suite)
    {
        currentEvent = evt;
        // Latency stages record the event but do not show dots, and Update has no case for them.
        if (evt != TestEvent.Latency)
        {
            showDots = true;
            isAnimationInProgress = false;
        }
    }

    private void endedHandler(TestEvent evt, Suite suite, Reading reading, Jalvevan.Server.Config.Generated.settingsConfig config)
    {
        if (evt == TestEvent.Upload)
        {
            showDots = false;

            if(currentAnimations != null)
            {
                stopAnimation();
                hideDots();
            }
        }
    }

    private void Start()
    {
        dots = gameObject.GetComponentsInChildren<TextMeshPro>();
        // Slots stay null until the first wave is built, and stopAnimation halts at the first null
        // slot.
        currentAnimations = new TweenChain[dots.Length];
        hideDots();
    }

    private void Update()
    {

        // The first dot stands for the whole row, so at least one TextMeshPro child is required.
        if (!showDots && dots[0].alpha > 0f)
        {
            hideDots();
            return;
        }

        if(!isAnimationInProgress)
        { 
            switch(currentEvent)
            {
                case TestEvent.Download:
                    stopAnimation();
                    createAnimation();
                    startAnimation();
                    break;
                case TestEvent.Upload:
                    stopAnimation();
                    createAnimationReverse();
                    startAnimation();
                    break;
            }
        }
    }

    private void createAnimation()
    {
        for(int i = 0; i < dots.Length; i++)
        {
            var dot = dots[i];
            appendToAnimations(dot, i);
        }
    }

    private void createAnimationReverse()
    {
        for (int i = dots.Length - 1; i >= 0; i--)
        {
            var dot = dots[i];
            // Reverse order gives the last dot position 0, so the upload wave runs from the last
            // child to the first while the array stays ordered by start time.
            appendToAnimations(dot, (dots.Length - 1)-i);
        }
    }

    private void appendToAnimations(TextMeshPro dot, int i)
    {
        TweenChain chain = new TweenChain();

        ITween<float> showTween = dot.Fade(0f, 1f, 0.3f);
        // Each position waits 0.15 s more: with three dots, position 2 starts at 0.3 s, is fully
        // shown at 0.6 s and hidden again at 0.9 s.
        showTween.setDelay(0.15f * i);


        ITween<float> hideTween = dot.Fade(1f, 0f, 0.3f);

        chain.appendTween(showTween);
        chain.appendTween(hideTween);

        currentAnimations[i] = chain;
    }

    private void startAnimation()
    {
        TweenChain lastAnimation = null;
        for (int i = 0; i < currentAnimations.Length; ++i)
        {
            lastAnimation = currentAnimations[i];
            // Only the final slot, which starts latest and so finishes last, signals that the wave
            // is done.
            if(i == currentAnimations.Length -1)
                lastAnimation.setCompletionHandler((tw) => { isAnimationInProgress = false; });
            lastAnimation.start();
        }
        isAnimationInProgress = true;
    }

    private void stopAnimation()
    {
        foreach(var animation in currentAnimations)
        {
            if(animation == null)
            {
                break;
            }

            animation.stop();
        }
    }

    private bool isAnimationStopped()
    {
        foreach(var animation in currentAnimations)
        {
            if(animation.isRunning())
            {
                return false;
            }
        }
        return true;
    }

    private void hideDots()
    {
        foreach(var dot in dots)
        {
            // A zero-duration fade makes the dots invisible immediately.
            dot.FadeOut(0f).start();
        }
    }

    private void OnDestroy()
    {
        MessageKit<TestRunner>.removeObserver(Note.PreparedListenersEvent, addHandlers);
        MessageKit.removeObserver(Note.TestEndResultsToBootstrapEvent, animEnd);
    }
}
