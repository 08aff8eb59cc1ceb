/*
 * Runs the Go button. Unless EnableAnimateCircle is off, it clones itself into a ring that grows
 * and fades in an endless loop. The first active click stops and destroys the ring, posts
 * GO_TO_CONNECTING, fades the button's material, and then posts START_CONNECTING_ANIMATIONS.
 * IsClickActive also switches the HandCursor on or off.
 */
using Prime31.ZestKit;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Prime31.MessageKit;
using Jalvevan.Analytics;

public class GoCircleAnim : MonoBehaviour, IPointerClickHandler
{
    public bool EnableAnimateCircle = true;
    public float RingScaleSize = 0.505f;
    public float RingDurationSecs = 2f;
    public float GoToConnectingDurationSecs = 0.3f;
    private bool isClickActive;
    public bool IsClickActive {
        get {
            return isClickActive;
        }
        set {
            isClickActive = value;
            if (handCursor != null) {
                handCursor.enabled = value;
            }
        }
    }

    private HandCursor handCursor;

    private GameObject clone;

    private TweenParty circleAnim;

    /// <summary>
    /// handCursor is still null here, so this sets only the field.
    /// </summary>
    public GoCircleAnim()
    {
        this.IsClickActive = true;
    }

    private void OnEnable()
    {
        // Re-enabling after the ring exists fades the clone back in; any exception is logged
        // rather than thrown.
        if (circleAnim != null) {
            try{
                clone.FadeIn(.4f).start();
            }catch(Exception ex){
                AnalyticsFactory.Tracker.logMessage(ex.Message + " : " + ex.StackTrace);
            }
            
        }
    }

    private void OnDisable()
    {
        // The fade-out runs only while the ring is looping and ZestKit still exists.
        if (clone != null && circleAnim != null && circleAnim.isRunning() && ZestKit.instance != null) {
            clone.FadeOut(.4f).start();
        }
    }

    void Start()
    {
        gameObject.GetComponent<MeshRenderer>().sharedMaterial.SetFloat("_Alpha", 1);
        handCursor = gameObject.GetComponent<HandCursor>();

        // The clone has this flag set to false before its own Start runs, so it returns here and
        // never clones itself.
        if (EnableAnimateCircle == false) {
            return;
        }

        // Clone this object 
        clone = Instantiate(gameObject);
        // Passing false keeps the clone's local transform values under the shared parent.
        clone.transform.SetParent(this.transform.parent, false);
        clone.GetComponent<GoCircleAnim>().EnableAnimateCircle = false;
        clone.GetComponent<GoCircleAnim>().IsClickActive = false;
        clone.GetComponent<BoxCollider>().enabled = false;

        var pos = this.gameObject.transform.position;
        clone.transform.position = new Vector3(pos.x, pos.y, 0f);

        // Make clone start to grow
        clone.transform.localScale = new Vector3(1f, 1f, 0f);

        // Make clone slowly fade
        clone.GetComponent<MeshRenderer>().sharedMaterial = new Material(gameObject.GetComponent<MeshRenderer>().sharedMaterial);
        var mat = clone.GetComponent<MeshRenderer>().sharedMaterial;

        var tween = clone.transform.ZKlocalScaleTo(new Vector3(RingScaleSize, RingScaleSize, 0f), RingDurationSecs).setEaseType(EaseType.QuadOut);
        var alphaTween = new FloatTween(new MaterialAlphaTweenTarget(mat),
            1f, 0f, RingDurationSecs)
            .setEaseType(EaseType.QuadOut);

        // Loop clone
        circleAnim = new TweenParty(RingDurationSecs);
        circleAnim.addTween(tween).addTween(alphaTween);

        // With int.MaxValue loops, the ring repeats for as long as the object lives.
        circleAnim.setLoops(LoopType.RestartFromBeginning, int.MaxValue);
        circleAnim.start();
    }

    
    public void OnPointerClick(PointerEventData eventData)
    {
        // Clicks are ignored on the clone and after the first click.
        if (!IsClickActive) {
            return;
        }

        EnableAnimateCircle = false;
        IsClickActive = false;

        MessageKit.post(MessageDefines.GO_TO_CONNECTING);

        if (circleAnim != null) {
            circleAnim.stop(true, false);
            circleAnim.recycleSelf();
            Destroy(clone);
        }

        TweenParty screenTransition = new TweenParty(GoToConnectingDurationSecs);
        // GetComponentInParent checks this object first, so this is normally the button's own
        // shared material.
        var mat = gameObject.GetComponentInParent<MeshRenderer>().sharedMaterial;
        var opaTween = new FloatTween(new MaterialAlphaTweenTarget(mat), 1f, 0f, GoToConnectingDurationSecs);
        screenTransition.addTween(opaTween);
        screenTransition.setEaseType(EaseType.CubicOut);
        screenTransition.setCompletionHandler(tw =>
        {
            MessageKit.post(MessageDefines.START_CONNECTING_ANIMATIONS);
        });
        screenTransition.start();
    }
}
