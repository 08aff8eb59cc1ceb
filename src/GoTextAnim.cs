/*
 * On CONNECT_TEST_STARTED, fades out this object's text and moves its parent to local x =
 * −TextMoveByAmount, with both running over AnimationDuration in one party.
 */
using Prime31.MessageKit;
using Prime31.ZestKit;
using UnityEngine;

public class GoTextAnim : MonoBehaviour
{
    public float AnimationDuration = 0.3f;
    public float TextMoveByAmount = 2f;

    private void OnEnable()
    {
        MessageKit.addObserver(MessageDefines.CONNECT_TEST_STARTED, animDisappearance);
    }

    private void animDisappearance()
    {
        var text = gameObject.GetComponent<TMPro.TextMeshPro>();
        TweenParty screenTransition = new TweenParty(AnimationDuration);
        var opaTween = text.FadeOut(AnimationDuration);
        // This targets an absolute local position, so it also resets the parent's y and z to 0.
        var moveLeft = gameObject.transform.parent.ZKlocalPositionTo(new Vector3(-1 * TextMoveByAmount, 0, 0), AnimationDuration);
        screenTransition.addTween(opaTween);
        screenTransition.addTween(moveLeft);
        screenTransition.start();
    }

    private void OnDisable()
    {
        MessageKit.removeObserver(MessageDefines.CONNECT_TEST_STARTED, animDisappearance);
    }
}
