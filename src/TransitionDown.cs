/*
 * Drives a header row that displays one test stage's final result. Once the connect test ends, it
 * slides down by Delta and half-fades its texts and sprites. When the stage chosen in
 * SelectedEvent starts, Update fades them fully in, and when that stage ends its reading is shown
 * in the NumbersValue text. Navigating to the test page puts a moved-down header back to half
 * alpha with the placeholder "...", and a restart hides everything and snaps the header back up.
 * Handlers and SetValue only set isStarted and currentValue, and Update applies them on the next
 * frame.
 */
using Prime31.MessageKit;
using TMPro;
using UnityEngine;
using Jalvevan.SharedSuite;
using Jalvevan.SharedSuite.Generated;
using static Jalvevan.SharedSuite.ProgressListener;
using Prime31.ZestKit;
using System.Collections.Generic;

public class TransitionDown : MonoBehaviour
{
    public TextMeshPro NumbersValue;
    public TestEvent SelectedEvent;
    public float Duration = 0.3f;
    public float Delta = 6.3f;
    public Color IconColor = Color.white;
    /// <summary>
    /// movedDownAlready guards fadeMoveDown and moveUp, so down and up moves alternate.
    /// </summary>
    public bool movedDownAlready;

    private TextMeshPro value;
    private TextMeshPro[] texts;
    private SpriteRenderer[] renderers;
    /// <summary>
    /// -1 means no value is waiting to be shown; any value of 0 or more is displayed by the next
    /// Update, which then resets it to -1.
    /// </summary>
    private volatile float currentValue = -1f;
    private volatile bool isStarted = false;
    /// <summary>
    /// Holds the fade-ins started by Update so that reset can stop them.
    /// </summary>
    private List<ITweenable> tweens = new List<ITweenable>();


    private void OnEnable()
    {
        MessageKit.addObserver(Note.NavigateToJalveVanPageEvent, reset);
        MessageKit.addObserver(Note.RestartJalvevan, headerFreshState);
        MessageKit.addObserver(MessageDefines.CONNECT_TEST_ENDED, fadeMoveDown);
        MessageKit<TestRunner>.addObserver(Note.PreparedListenersEvent, addHandlers);
    }

    private void addHandlers(TestRunner runner)
    {
        runner.addEndHandler(endedHandler);
        runner.addStartHandler(startedHandler);
    }

    public void hide()
    {
        reset();

        // Before Start has collected the children, there is nothing to hide.
        if (this.texts == null)
            return;

        foreach (TextMeshPro text in texts)
        {
            if (text.Equals(NumbersValue))
            {
                text.text = "...";
            }
            ZestKit.instance.stopAllTweensWithTarget(text, true);
            text.FadeOut(0.0001f).start();
        }

        foreach (SpriteRenderer renderer in renderers)
        {
            ZestKit.instance.stopAllTweensWithTarget(renderer, true);
            renderer.FadeOut(0.0001f).start();
        }
    }

    public void moveUp()
    {
        if (!movedDownAlready)
            return;
        movedDownAlready = false;
        // The move back up is near-instant, unlike the timed move down.
        ZestKit.instance.stopAllTweensWithTarget(gameObject, true);
        gameObject.MoveUp(Delta, 0.0001f).start();
    }

    public void headerFreshState()
    {
        hide();
        moveUp();
    }

    public void fadeMoveDown()
    {
        if (!movedDownAlready)
        {
            gameObject.MoveDown(Delta, Duration).start();
            foreach (TextMeshPro text in texts)
            {
                text.FadeInHalf(Duration).start();
            }
            foreach (SpriteRenderer renderer in renderers)
            {
                renderer.FadeInHalf(Duration).start();
            }
            movedDownAlready = true;
        }
    }

    private void startedHandler(TestEvent evt, Suite suite)
    {
        if (SelectedEvent == evt)
        {
            isStarted = true;
        }
    }

    private void endedHandler(TestEvent evt, Suite suite, Reading reading, Jalvevan.Server.Config.Generated.settingsConfig config)
    {
        if (SelectedEvent == evt)
        {
            switch (evt)
            {
                case TestEvent.Latency:
                    currentValue = reading.AsLatencyMS();
                    break;
                default:
                    currentValue = reading.AsSpeedMbps();
                    break;
            }
        }
    }

    private void Start()
    {
        texts = gameObject.GetComponentsInChildren<TextMeshPro>();
        renderers = gameObject.GetComponentsInChildren<SpriteRenderer>();

        foreach (TextMeshPro text in texts)
        {
            text.alpha = 0f;
            // NumbersValue has to be one of the child texts, since value is only assigned here and
            // Update writes results through it.
            if (text.Equals(NumbersValue))
            {
                value = text;
                text.text = "...";
            }
        }

        foreach (SpriteRenderer renderer in renderers)
        {
            Color color = Color.white;
            color.a = 0f;
            renderer.color = color;
        }
    }

    private void reset()
    {
        // Only a moved-down header is reset: recorded fade-ins are stopped, every text and sprite
        // is set back to half alpha, and the number shows "...".
        if(movedDownAlready)
        { 
            foreach (ITweenable tween in tweens)
            {
                tween.stop();
            }

            foreach (TextMeshPro text in texts)
            {
                text.alpha = 0.5f;
                if (text.Equals(NumbersValue))
                {
                    text.text = "...";
                }
            }

            foreach (SpriteRenderer renderer in renderers)
            {
                Color color = Color.white;
                color.a = 0.5f;
                renderer.color = color;
            }
            tweens.Clear();
        }
    }

    private void Update()
    {

        if (isStarted)
        {
            foreach (TextMeshPro text in texts)
            {
                ITweenable tween = text.FadeIn(Duration);
                tweens.Add(tween);
                tween.start();
            }

            foreach (SpriteRenderer renderer in renderers)
            {
                // This writes the alpha into the IconColor field itself, so each sprite starts
                // from IconColor at half alpha before fading in.
                IconColor.a = 0.5f;
                renderer.color = IconColor;

                ITweenable tween = renderer.FadeIn(Duration);
                tweens.Add(tween);
                tween.start();
            }

            isStarted = false;
        }

        if (currentValue >= 0f)
        {
            switch (SelectedEvent)
            {
                // Latency is shown as a whole number and speeds with two decimals: 23.6 becomes
                // "24" and 93.456 becomes "93.46".
                case TestEvent.Latency:
                    value.text = currentValue.ToString("0");
                    break;
                default:
                    value.text = currentValue.ToString("0.00");
                    break;
            }
            currentValue = -1f;
        }
    }

    /// <summary>
    /// Lets other code show a value directly, and also triggers the fade-in on the next Update.
    /// </summary>
    public void SetValue(float value)
    {
        currentValue = value;
        isStarted = true;
    }

    private void OnDisable()
    {
        MessageKit.removeObserver(Note.NavigateToJalveVanPageEvent, reset);
        MessageKit.removeObserver(Note.RestartJalvevan, headerFreshState);
        MessageKit.removeObserver(MessageDefines.CONNECT_TEST_ENDED, fadeMoveDown);
        MessageKit<TestRunner>.removeObserver(Note.PreparedListenersEvent, addHandlers);
    }
}
