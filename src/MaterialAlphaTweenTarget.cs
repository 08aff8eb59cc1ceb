/*
 * Lets a ZestKit tween drive the "_Alpha" float property of a Material through GetFloat and
 * SetFloat.
 */
using Prime31.ZestKit;
using UnityEngine;

public class MaterialAlphaTweenTarget : AbstractTweenTarget<Material, float>
{

    public MaterialAlphaTweenTarget(Material mat)
    {
        _target = mat;
    }

    public override void setTweenedValue(float value)
    {
        // With the babysitter on, writes to a destroyed material are skipped.
        if (ZestKit.enableBabysitter && !_target)
            return;
        _target.SetFloat("_Alpha", value);
    }

    public override float getTweenedValue()
    {
        return _target.GetFloat("_Alpha");
    }
}
