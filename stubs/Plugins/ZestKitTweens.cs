// Stand-in for Prime31 ZestKit: the tweens, targets, parties, chains, action tasks and smoothed float.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Prime31.ZestKit
{
    public class FloatTween : Tween<float>
    {
        public FloatTween(ITweenTarget<float> target, float from, float to, float duration) : base(target, from, to, duration)
        {
        }

        internal FloatTween(ITweenTarget<float> target, float to, float duration) : base(target, to, duration)
        {
        }

        protected override float lerp(float from, float to, float t)
        {
            return from + (to - from) * t;
        }
    }

    public class Color32Tween : Tween<Color32>
    {
        public Color32Tween(ITweenTarget<Color32> target, Color32 from, Color32 to, float duration) : base(target, from, to, duration)
        {
        }

        protected override Color32 lerp(Color32 from, Color32 to, float t)
        {
            return Color32.LerpUnclamped(from, to, t);
        }
    }

    internal class Vector3Tween : Tween<Vector3>
    {
        public Vector3Tween(ITweenTarget<Vector3> target, Vector3 to, float duration) : base(target, to, duration)
        {
        }

        protected override Vector3 lerp(Vector3 from, Vector3 to, float t)
        {
            return Vector3.LerpUnclamped(from, to, t);
        }
    }

    internal class QuaternionTween : Tween<Quaternion>
    {
        public QuaternionTween(ITweenTarget<Quaternion> target, Quaternion to, float duration) : base(target, to, duration)
        {
        }

        // Spherical interpolation along the shorter arc.
        protected override Quaternion lerp(Quaternion from, Quaternion to, float t)
        {
            float dot = Quaternion.Dot(from, to);
            if (dot < 0f)
            {
                to = new Quaternion(-to.x, -to.y, -to.z, -to.w);
                dot = -dot;
            }
            float a = 1f - t, b = t;
            if (dot < 0.9995f)
            {
                double theta = Math.Acos(dot), sin = Math.Sin(theta);
                a = (float)(Math.Sin(a * theta) / sin);
                b = (float)(Math.Sin(b * theta) / sin);
            }
            Quaternion q = new Quaternion(a * from.x + b * to.x, a * from.y + b * to.y, a * from.z + b * to.z, a * from.w + b * to.w);
            float length = (float)Math.Sqrt(Quaternion.Dot(q, q));
            return new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
        }
    }

    /// <summary>
    /// Tweens a public property of any object, found by name.
    /// </summary>
    public class PropertyTarget<T> : AbstractTweenTarget<object, T>
    {
        private readonly PropertyInfo property;

        public PropertyTarget(object target, string propertyName)
        {
            _target = target;
            property = target.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if (property == null || property.PropertyType != typeof(T))
                throw new ArgumentException("no public " + typeof(T).Name + " property " + propertyName + " on " + target.GetType().Name);
        }

        public override void setTweenedValue(T value)
        {
            if (!Targets.Skip(_target))
                property.SetValue(_target, value);
        }

        public override T getTweenedValue()
        {
            return (T)property.GetValue(_target);
        }
    }

    public class SpriteRendererAlphaTarget : AbstractTweenTarget<SpriteRenderer, float>
    {
        public SpriteRendererAlphaTarget(SpriteRenderer renderer)
        {
            _target = renderer;
        }

        public override void setTweenedValue(float value)
        {
            if (Targets.Skip(_target))
                return;
            Color color = _target.color;
            color.a = value;
            _target.color = color;
        }

        public override float getTweenedValue()
        {
            return _target.color.a;
        }
    }

    internal static class Targets
    {
        // With the babysitter on, a destroyed engine object is skipped instead of throwing.
        public static bool Skip(object target)
        {
            UnityEngine.Object o = target as UnityEngine.Object;
            return ZestKit.enableBabysitter && (object)o != null && !o;
        }
    }

    // A target read and written through two delegates (transform and material values).
    internal class FuncTarget<U, T> : AbstractTweenTarget<U, T>
    {
        private readonly Func<U, T> get;
        private readonly Action<U, T> set;

        public FuncTarget(U target, Func<U, T> get, Action<U, T> set)
        {
            _target = target;
            this.get = get;
            this.set = set;
        }

        public override void setTweenedValue(T value)
        {
            if (!Targets.Skip(_target))
                set(_target, value);
        }

        public override T getTweenedValue()
        {
            return get(_target);
        }
    }

    public static class ZestKitExtensions
    {
        public static ITween<Vector3> ZKpositionTo(this Transform self, Vector3 to, float duration)
        {
            return new Vector3Tween(new FuncTarget<Transform, Vector3>(self, t => t.position, (t, v) => t.position = v), to, duration);
        }

        public static ITween<Vector3> ZKlocalPositionTo(this Transform self, Vector3 to, float duration)
        {
            return new Vector3Tween(new FuncTarget<Transform, Vector3>(self, t => t.localPosition, (t, v) => t.localPosition = v), to, duration);
        }

        public static ITween<Vector3> ZKlocalScaleTo(this Transform self, Vector3 to, float duration)
        {
            return new Vector3Tween(new FuncTarget<Transform, Vector3>(self, t => t.localScale, (t, v) => t.localScale = v), to, duration);
        }

        public static ITween<Quaternion> ZKlocalRotationTo(this Transform self, Quaternion to, float duration)
        {
            return new QuaternionTween(new FuncTarget<Transform, Quaternion>(self, t => t.localRotation, (t, v) => t.localRotation = v), to, duration);
        }

        /// <summary>
        /// Tweens the alpha of the material's colour (the engine's materials have one colour,
        /// the "_Color" property).
        /// </summary>
        public static ITween<float> ZKalphaTo(this Material self, float to, float duration, string propertyName = "_Color")
        {
            // The propertyName argument is ignored in this stub: the alpha always goes through
            // Material.color, which Unity maps to the main colour property ("_Color" by default).
            // ZestKit instead reads and writes the colour property named by propertyName, so a
            // tween aimed at another colour property changes the main colour here.
            ITweenTarget<float> target = new FuncTarget<Material, float>(self, m => m.color.a, (m, a) =>
            {
                Color color = m.color;
                color.a = a;
                m.color = color;
            });
            return new FloatTween(target, to, duration);
        }
    }

    /// <summary>
    /// Runs its tweens together over its own duration; its delay, ease and loops apply to the
    /// group, each tween adding its own ease on top.
    /// </summary>
    public class TweenParty : AbstractTween<float>
    {
        private readonly List<AbstractTweenable> tweens = new List<AbstractTweenable>();

        public TweenParty(float duration)
        {
            _duration = duration;
        }

        public TweenParty addTween(ITweenable tween)
        {
            tweens.Add((AbstractTweenable)tween);
            return this;
        }

        internal override void begin()
        {
            foreach (AbstractTweenable tween in tweens)
            {
                tween.prepare();
                tween.beginOnce();
            }
        }

        internal override void apply(float fraction)
        {
            float eased = Easing.Ease(_easeType, fraction);
            foreach (AbstractTweenable tween in tweens)
                if (tween.isRunning())
                    tween.apply(eased);
        }

        internal override void fireCompletion()
        {
            foreach (AbstractTweenable tween in tweens)
                if (tween.isRunning())
                    tween.finish();
            base.fireCompletion();
        }

        internal override bool targetDestroyed()
        {
            return tweens.Count > 0 && tweens.TrueForAll(t => t.targetDestroyed());
        }

        internal override void stopWithTarget(object target, Transform transform, bool bringToCompletion)
        {
            foreach (AbstractTweenable tween in tweens)
                tween.stopWithTarget(target, transform, bringToCompletion);
        }
    }

    /// <summary>
    /// Runs its tweens one after another, each with its own delay; the completion handler gets
    /// the chain.
    /// </summary>
    public class TweenChain : AbstractTweenable
    {
        private readonly List<AbstractTweenable> tweens = new List<AbstractTweenable>();
        private Action<TweenChain> completionHandler;
        private int index;

        public TweenChain appendTween(ITweenable tween)
        {
            tweens.Add((AbstractTweenable)tween);
            return this;
        }

        public TweenChain setCompletionHandler(Action<TweenChain> completionHandler)
        {
            this.completionHandler = completionHandler;
            return this;
        }

        internal override void begin()
        {
            index = 0;
            if (tweens.Count > 0)
                tweens[0].prepare();
        }

        internal override void advance(float dt)
        {
            while (index < tweens.Count)
            {
                if (!tweens[index].tick(dt))
                    return;
                dt = 0f;
                if (++index < tweens.Count)
                    tweens[index].prepare();
            }
            finish();
        }

        internal override void apply(float fraction)
        {
        }

        // Brings the current and every later tween to its end, in order.
        internal override void complete()
        {
            bool begun = index < tweens.Count && tweens[index].isRunning();
            beginOnce();
            for (int i = index; i < tweens.Count; i++)
            {
                if (i > index || !begun)
                    tweens[i].prepare();
                tweens[i].stop(true, true);
            }
            index = tweens.Count;
            fireCompletion();
        }

        internal override void fireCompletion()
        {
            if (completionHandler != null)
                completionHandler(this);
        }

        internal override bool targetDestroyed()
        {
            return tweens.Count > 0 && tweens.TrueForAll(t => t.targetDestroyed());
        }

        internal override void stopWithTarget(object target, Transform transform, bool bringToCompletion)
        {
            if (index < tweens.Count)
                tweens[index].stopWithTarget(target, transform, bringToCompletion);
        }
    }

    /// <summary>
    /// Runs an action after a delay, once or repeatedly, on the manager's per-frame tick. It starts
    /// itself.
    /// </summary>
    public class ActionTask : ITickable, ITweenable
    {
        private readonly Action<ActionTask> action;
        private readonly float interval;
        private readonly bool repeats;
        private float elapsed;
        private bool running = true, acting;

        // The state argument of every and afterDelay is not kept (callers pass null).
        private ActionTask(float interval, bool repeats, Action<ActionTask> action)
        {
            this.interval = interval;
            this.repeats = repeats;
            this.action = action;
            ZestKit.instance.add(this);
        }

        /// <summary>
        /// Runs the action every interval seconds, the first time after one interval, until stopped.
        /// </summary>
        public static ActionTask every(float interval, object context, Action<ActionTask> action)
        {
            return new ActionTask(interval, true, action);
        }

        public static ActionTask afterDelay(float delay, object context, Action<ActionTask> action)
        {
            return new ActionTask(delay, false, action);
        }

        /// <summary>
        /// Ends the task. With bringToCompletion, an afterDelay task whose action has not run yet
        /// runs it now.
        /// </summary>
        public void stop(bool bringToCompletion = false, bool bringToCompletionImmediately = false)
        {
            if (!running)
                return;
            running = false;
            if (bringToCompletion && !acting && !repeats)
                act();
        }

        /// <summary>
        /// A task runs from its creation, so there is nothing to start.
        /// </summary>
        public void start()
        {
        }

        public bool isRunning()
        {
            return running;
        }

        public void recycleSelf()
        {
        }

        bool ITickable.tick(float dt)
        {
            if (!running)
                return true;
            elapsed += dt;
            if (elapsed < interval)
                return false;
            elapsed = elapsed - interval < interval ? elapsed - interval : 0f;
            if (!repeats)
                running = false;
            act();
            return !running;
        }

        private void act()
        {
            acting = true;
            try
            {
                action(this);
            }
            finally
            {
                acting = false;
            }
        }
    }

    /// <summary>
    /// A float that follows the last value it was set to over the duration, with its easeType.
    /// </summary>
    public class SmoothedFloat
    {
        public EaseType easeType = EaseType.Linear;
        private readonly float duration;
        private float fromValue, toValue, startTime;

        public SmoothedFloat(float initialValue, float duration)
        {
            this.duration = duration;
            resetFromAndToValues(initialValue, initialValue);
        }

        public float value
        {
            get
            {
                float t = duration > 0f ? Math.Min(1f, Math.Max(0f, (Time.time - startTime) / duration)) : 1f;
                return fromValue + (toValue - fromValue) * Easing.Ease(easeType, t);
            }
        }

        public void setToValue(float to)
        {
            if (to == toValue)
                return;
            fromValue = value;
            toValue = to;
            startTime = Time.time;
        }

        public void resetFromAndToValues(float from, float to)
        {
            fromValue = from;
            toValue = to;
            startTime = Time.time;
        }
    }
}
