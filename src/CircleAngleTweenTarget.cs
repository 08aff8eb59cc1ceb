/*
 * Lets a ZestKit tween drive the endAngle of a BuildCircleMesh, reading and writing that field
 * directly.
 */
using Prime31.ZestKit;
using UnityEngine;

public class CircleAngleTweenTarget : AbstractTweenTarget<BuildCircleMesh, float>
{
    public CircleAngleTweenTarget(BuildCircleMesh mat)
    {
        _target = mat;
    }

    public override void setTweenedValue(float value)
    {
        // With the babysitter on, writes to a destroyed target are skipped.
        if (ZestKit.enableBabysitter && !_target)
            return;
        _target.endAngle = value;
    }

    public override float getTweenedValue()
    {
        return _target.endAngle;
    }
}
