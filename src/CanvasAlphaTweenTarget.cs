/*
 * Lets a ZestKit tween drive a CanvasRenderer's alpha, reading it with GetAlpha and writing it
 * with SetAlpha.
 */
using Prime31.ZestKit;
using UnityEngine;

public class CanvasAlphaTweenTarget : AbstractTweenTarget<CanvasRenderer, float>
{

    public CanvasAlphaTweenTarget(CanvasRenderer renderer)
    {
        _target = renderer;
    }

    /// <summary>
    /// With the babysitter on, writes to a destroyed renderer are skipped.
    /// </summary>
    public override void setTweenedValue(float value)
    {
        if (ZestKit.enableBabysitter && !_target)
            return;
        _target.SetAlpha(value);
    }

    public override float getTweenedValue()
    {
        return _target.GetAlpha();
    }
}
