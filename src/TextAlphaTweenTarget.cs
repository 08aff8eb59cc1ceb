/*
 * Lets a ZestKit tween drive a TextMeshPro's alpha property, reading and writing it directly.
 */
using Prime31.ZestKit;
using TMPro;
using UnityEngine;

public class TextAlphaTweenTarget : AbstractTweenTarget<TextMeshPro, float>
{

    public TextAlphaTweenTarget(TextMeshPro mesh)
    {
        _target = mesh;
    }

    public override void setTweenedValue(float value)
    {
        // With the babysitter on, writes to a destroyed text mesh are skipped.
        if (ZestKit.enableBabysitter && !_target)
            return;
        _target.alpha = value;
    }

    public override float getTweenedValue()
    {
        return _target.alpha;
    }
}
