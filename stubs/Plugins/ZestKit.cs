// Stand-in for Prime31 ZestKit: the tween manager, easing, and the tween base classes.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31.ZestKit
{
    public enum EaseType
    {
        Linear,
        QuadOut,
        CubicOut
    }

    public enum LoopType
    {
        RestartFromBeginning
    }

    internal static class Easing
    {
        public static float Ease(EaseType type, float t)
        {
            switch (type)
            {
                case EaseType.QuadOut:
                    return t * (2f - t);
                case EaseType.CubicOut:
                    t -= 1f;
                    return t * t * t + 1f;
                default:
                    return t;
            }
        }
    }

    // What the manager ticks each frame: tweens, chains, parties and action tasks.
    internal interface ITickable
    {
        // Advances by dt seconds; true once finished or stopped.
        bool tick(float dt);
        void stop(bool bringToCompletion, bool bringToCompletionImmediately);
    }

    /// <summary>
    /// Runs every started tween and action task once per frame with Time.deltaTime. Lives on a
    /// GameObject of its own, made when first needed.
    /// </summary>
    public class ZestKit : MonoBehaviour
    {
        /// <summary>
        /// When on, a tween whose target is a destroyed engine object is dropped instead of run.
        /// </summary>
        public static bool enableBabysitter;

        private static readonly object creationLock = new object();
        private static ZestKit _instance;
        private readonly List<ITickable> running = new List<ITickable>();

        public static ZestKit instance
        {
            get
            {
                lock (creationLock)
                {
                    if (_instance == null)
                        _instance = new GameObject("ZestKit").AddComponent<ZestKit>();
                    return _instance;
                }
            }
        }

        internal void add(ITickable tickable)
        {
            lock (running)
            {
                if (!running.Contains(tickable))
                    running.Add(tickable);
            }
        }

        /// <summary>
        /// Stops each tween that animates the target; for a GameObject, also those that animate
        /// its transform. With bringToCompletion they jump to their end value first.
        /// </summary>
        public void stopAllTweensWithTarget(object target, bool bringToCompletion)
        {
            Transform transform = target is GameObject ? ((GameObject)target).transform : null;
            foreach (ITickable tickable in snapshot())
            {
                AbstractTweenable tween = tickable as AbstractTweenable;
                if (tween != null)
                    tween.stopWithTarget(target, transform, bringToCompletion);
            }
        }

        private ITickable[] snapshot()
        {
            lock (running)
            {
                return running.ToArray();
            }
        }

        private void Update()
        {
            float dt = Time.deltaTime;
            foreach (ITickable tickable in snapshot())
            {
                bool done;
                try
                {
                    AbstractTweenable tween = tickable as AbstractTweenable;
                    done = (enableBabysitter && tween != null && tween.targetDestroyed()) || tickable.tick(dt);
                    if (done)
                        tickable.stop(false, false);
                }
                catch (Exception e)
                {
                    Debug.Log("ZestKit: removed a tween that threw: " + e);
                    done = true;
                    try
                    {
                        tickable.stop(false, false);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (done)
                {
                    lock (running)
                    {
                        running.Remove(tickable);
                    }
                }
            }
        }
    }

    public interface ITweenable
    {
        void start();
        void stop(bool bringToCompletion = false, bool bringToCompletionImmediately = false);
        bool isRunning();
        void recycleSelf();
    }

    public interface ITween<T> : ITweenable
    {
        ITween<T> setFrom(T from);
        ITween<T> setDelay(float delay);
        ITween<T> setEaseType(EaseType easeType);
        ITween<T> setLoops(LoopType loopType, int loops = 1);
        ITween<T> setCompletionHandler(Action<ITween<T>> completionHandler);
    }

    public interface ITweenTarget<T>
    {
        void setTweenedValue(T value);
        T getTweenedValue();
        object getTargetObject();
    }

    public abstract class AbstractTweenTarget<U, T> : ITweenTarget<T>
    {
        protected U _target;

        public abstract void setTweenedValue(T value);

        public abstract T getTweenedValue();

        /// <summary>
        /// The animated object, which stopAllTweensWithTarget matches.
        /// </summary>
        public object getTargetObject()
        {
            return _target;
        }
    }

    /// <summary>
    /// Timing shared by tweens, parties and chains: delay, duration, loops, running state.
    /// </summary>
    public abstract class AbstractTweenable : ITweenable, ITickable
    {
        internal float _duration, _delay;
        internal EaseType _easeType = EaseType.Linear;
        internal int _loops;
        private float _elapsed, _delayLeft;
        private int _loopsLeft;
        private bool _running, _begun;

        public void start()
        {
            prepare();
            ZestKit.instance.add(this);
        }

        public bool isRunning()
        {
            return _running;
        }

        /// <summary>
        /// Nothing is pooled, so there is nothing to give back.
        /// </summary>
        public void recycleSelf()
        {
        }

        /// <summary>
        /// Without bringToCompletion the tween stays where it is and its completion handler does
        /// not run; with it, it jumps to the end value and the handler runs.
        /// </summary>
        public void stop(bool bringToCompletion = false, bool bringToCompletionImmediately = false)
        {
            if (!_running)
                return;
            _running = false;
            if (bringToCompletion)
                complete();
        }

        internal void prepare()
        {
            _running = true;
            _begun = false;
            _elapsed = 0f;
            _delayLeft = _delay;
            _loopsLeft = _loops;
        }

        internal void beginOnce()
        {
            if (!_begun)
            {
                _begun = true;
                begin();
            }
        }

        bool ITickable.tick(float dt)
        {
            return tick(dt);
        }

        internal bool tick(float dt)
        {
            if (!_running)
                return true;
            if (_delayLeft > 0f)
            {
                _delayLeft -= dt;
                if (_delayLeft > 0f)
                    return false;
                dt = -_delayLeft;
                _delayLeft = 0f;
            }
            beginOnce();
            advance(dt);
            return !_running;
        }

        internal virtual void advance(float dt)
        {
            _elapsed += dt;
            float fraction = _duration > 0f ? Math.Min(1f, _elapsed / _duration) : 1f;
            apply(fraction);
            if (fraction < 1f)
                return;
            if (_loopsLeft > 0)
            {
                _loopsLeft--;
                _elapsed = 0f;
                return;
            }
            finish();
        }

        internal void finish()
        {
            _running = false;
            fireCompletion();
        }

        internal virtual void complete()
        {
            beginOnce();
            apply(1f);
            fireCompletion();
        }

        // Start of the run, once the delay is over.
        internal abstract void begin();

        // Sets the value for a linear time fraction 0..1, easing it first.
        internal abstract void apply(float fraction);

        internal abstract void fireCompletion();

        internal virtual bool targetDestroyed()
        {
            return false;
        }

        internal abstract void stopWithTarget(object target, Transform transform, bool bringToCompletion);
    }

    /// <summary>
    /// The chainable setters of a tween.
    /// </summary>
    public abstract class AbstractTween<T> : AbstractTweenable, ITween<T>
    {
        private Action<ITween<T>> _completionHandler;

        public virtual ITween<T> setFrom(T from)
        {
            return this;
        }

        public ITween<T> setDelay(float delay)
        {
            _delay = delay;
            return this;
        }

        public ITween<T> setEaseType(EaseType easeType)
        {
            _easeType = easeType;
            return this;
        }

        public ITween<T> setLoops(LoopType loopType, int loops = 1)
        {
            _loops = loops;
            return this;
        }

        public ITween<T> setCompletionHandler(Action<ITween<T>> completionHandler)
        {
            _completionHandler = completionHandler;
            return this;
        }

        internal override void fireCompletion()
        {
            if (_completionHandler != null)
                _completionHandler(this);
        }
    }

    /// <summary>
    /// A value of type T on a target, from a start value to an end value. Without a from value
    /// (the ZK...To extensions), it starts from the target's value when it begins to run.
    /// </summary>
    public abstract class Tween<T> : AbstractTween<T>
    {
        protected ITweenTarget<T> _target;
        protected T _fromValue, _toValue;
        private bool _fromSet;

        protected Tween(ITweenTarget<T> target, T to, float duration)
        {
            _target = target;
            _toValue = to;
            _duration = duration;
        }

        protected Tween(ITweenTarget<T> target, T from, T to, float duration) : this(target, to, duration)
        {
            setFrom(from);
        }

        public override ITween<T> setFrom(T from)
        {
            _fromValue = from;
            _fromSet = true;
            return this;
        }

        protected abstract T lerp(T from, T to, float t);

        internal override void begin()
        {
            if (!_fromSet)
                _fromValue = _target.getTweenedValue();
        }

        internal override void apply(float fraction)
        {
            _target.setTweenedValue(lerp(_fromValue, _toValue, Easing.Ease(_easeType, fraction)));
        }

        internal override bool targetDestroyed()
        {
            UnityEngine.Object o = _target.getTargetObject() as UnityEngine.Object;
            return (object)o != null && !o;
        }

        internal override void stopWithTarget(object target, Transform transform, bool bringToCompletion)
        {
            object mine = _target.getTargetObject();
            if (mine != null && (ReferenceEquals(mine, target) || ReferenceEquals(mine, transform)))
                stop(bringToCompletion, true);
        }
    }
}
