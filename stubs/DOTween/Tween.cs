// Stand-in for DOTween's tweens (DG.Tweening Tween/Tweener, DG.Tweening.Core TweenerCore, DG.Tweening.Plugins.Options): each tween moves a value from its start (read when it starts, after its delay) to its end over its duration, advanced by DOTweenComponent every frame.
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
    /// <summary>
    /// Update advances a playing tween by each frame's time: it waits out the delay, reads the
    /// start value once, moves position forward or back and applies the eased fraction. It counts
    /// loops until Finish fires the callbacks and, with autoKill, kills the tween. The Do methods
    /// change the same flags from outside, and TweenerCore turns the eased fraction into a value
    /// through its evaluate function.
    /// </summary>
    public enum AxisConstraint { None = 0, X = 2, Y = 4, Z = 8, W = 16 }

    public abstract class Tween
    {
        public float timeScale = 1f;
        public bool isBackwards;
        public object id;
        public string stringId;
        public int intId = -999;
        public object target;
        public TweenCallback onUpdate;
        public TweenCallback onStepComplete;
        public TweenCallback onComplete;
        public bool isRelative;

        internal float duration;
        internal float delay;
        internal float elapsedDelay;
        internal bool delayComplete = true;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease easeType = Ease.OutQuad;
        internal float easeOvershootOrAmplitude = 1.70158f;
        internal bool autoKill = true;
        internal bool active;
        internal bool isPlaying;
        internal bool isComplete;
        internal bool startupDone;
        internal int completedLoops;
        internal float position;

        // reads the start value
        internal abstract void Startup();

        // sets the value at k (0 = start, 1 = end, eased)
        internal abstract void Apply(float k);

        internal void Fire(TweenCallback callback)
        {
            if (callback == null)
                return;
            try
            {
                callback();
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogException(e);
            }
        }

        bool TargetGone()
        {
            var o = target as UnityEngine.Object;
            return !ReferenceEquals(o, null) && o == null;
        }

        void EnsureStartup()
        {
            if (startupDone)
                return;
            startupDone = true;
            Startup();
        }

        // applies the value at the current position, within loop number loopIndex
        void ApplyPosition(int loopIndex)
        {
            float t = duration > 0f ? position / duration : 1f;
            if (t < 0f) t = 0f;
            if (t > 1f) t = 1f;
            if (loopType == LoopType.Yoyo && loopIndex % 2 == 1)
                t = 1f - t;
            try
            {
                Apply(EaseManager.Evaluate(easeType, t, easeOvershootOrAmplitude));
            }
            catch (Exception e)
            {
                // safe mode: a tween whose target went away dies quietly
                UnityEngine.Debug.LogWarning("DOTween: tween killed, its target could not be set: " + e.Message);
                KillNow();
            }
        }

        /// <summary>
        /// timeScale is never applied to dt in this stub, unlike DOTween, which multiplies each
        /// tween's step by it.
        /// </summary>
        internal void Update(float dt)
        {
            if (!active || !isPlaying)
                return;
            if (TargetGone())
            {
                KillNow();
                return;
            }
            if (!delayComplete)
            {
                elapsedDelay += dt;
                if (elapsedDelay < delay)
                    return;
                dt = elapsedDelay - delay;
                delayComplete = true;
            }
            EnsureStartup();
            if (isBackwards)
            {
                position -= dt;
                if (position > 0f)
                {
                    ApplyPosition(completedLoops);
                    Fire(onUpdate);
                    return;
                }
                position = 0f;
                ApplyPosition(completedLoops);
                isPlaying = false;
                Fire(onUpdate);
                Fire(onStepComplete);
                return;
            }
            int guard = 0;
            while (active && isPlaying && !isComplete)
            {
                position += dt;
                if (position < duration)
                {
                    ApplyPosition(completedLoops);
                    Fire(onUpdate);
                    return;
                }
                dt = position - duration;
                position = duration;
                ApplyPosition(completedLoops);
                completedLoops++;
                if (loops >= 0 && completedLoops >= (loops == 0 ? 1 : loops))
                {
                    Finish();
                    return;
                }
                Fire(onUpdate);
                Fire(onStepComplete);
                position = 0f;
                if (duration <= 0f || ++guard > 1000)
                    return;
            }
        }

        void Finish()
        {
            isComplete = true;
            isPlaying = false;
            Fire(onUpdate);
            Fire(onStepComplete);
            Fire(onComplete);
            if (autoKill)
                KillNow();
        }

        internal void KillNow()
        {
            if (!active)
                return;
            active = false;
            isPlaying = false;
        }

        internal void DoComplete()
        {
            if (!active || isComplete || loops < 0)
                return;
            EnsureStartup();
            delayComplete = true;
            int last = (loops == 0 ? 1 : loops) - 1;
            completedLoops = last + 1;
            position = duration;
            ApplyPosition(last);
            Finish();
        }

        internal void DoKill(bool complete)
        {
            if (!active)
                return;
            if (complete)
                DoComplete();
            KillNow();
        }

        internal void DoPlay()
        {
            if (!active || isComplete || isPlaying)
                return;
            isPlaying = true;
        }

        internal void DoPause()
        {
            if (!active || !isPlaying)
                return;
            isPlaying = false;
        }

        internal void DoPlayBackwards()
        {
            if (!active)
                return;
            isBackwards = true;
            if (position <= 0f && completedLoops == 0)
                return;
            if (isComplete)
            {
                isComplete = false;
                completedLoops = 0;
            }
            DoPlay();
        }

        internal void DoPlayForward()
        {
            if (!active)
                return;
            isBackwards = false;
            DoPlay();
        }

        internal void DoRewind(bool includeDelay, bool andPlay)
        {
            if (!active)
                return;
            position = 0f;
            completedLoops = 0;
            isComplete = false;
            isBackwards = false;
            if (includeDelay)
            {
                elapsedDelay = 0f;
                delayComplete = delay <= 0f;
            }
            if (startupDone)
                ApplyPosition(0);
            if (andPlay)
                DoPlay();
            else
                isPlaying = false;
        }
    }

    public abstract class Tweener : Tween
    {
    }

    internal static class EaseManager
    {
        internal static float Evaluate(Ease ease, float t, float overshoot)
        {
            const float halfPi = (float)(Math.PI / 2);
            // Eases without a case here, such as the elastic, bounce and circular ones, also fall
            // to OutQuad, unlike DOTween, which draws each its own curve.
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - (float)Math.Cos(t * halfPi);
                case Ease.OutSine: return (float)Math.Sin(t * halfPi);
                case Ease.InOutSine: return -0.5f * ((float)Math.Cos(Math.PI * t) - 1f);
                case Ease.InQuad: return In(t, 2);
                case Ease.InOutQuad: return InOut(t, 2);
                case Ease.InCubic: return In(t, 3);
                case Ease.OutCubic: return Out(t, 3);
                case Ease.InOutCubic: return InOut(t, 3);
                case Ease.InQuart: return In(t, 4);
                case Ease.OutQuart: return Out(t, 4);
                case Ease.InOutQuart: return InOut(t, 4);
                // The exponential eases reuse the quintic power curves in this stub, while
                // DOTween's follow a power of two.
                case Ease.InQuint: case Ease.InExpo: return In(t, 5);
                case Ease.OutQuint: case Ease.OutExpo: return Out(t, 5);
                case Ease.InOutQuint: case Ease.InOutExpo: return InOut(t, 5);
                case Ease.InBack: return t * t * ((overshoot + 1f) * t - overshoot);
                case Ease.OutBack: t -= 1f; return t * t * ((overshoot + 1f) * t + overshoot) + 1f;
                case Ease.INTERNAL_Zero: return 1f;
                default: return Out(t, 2); // OutQuad, DOTween's default ease
            }
        }

        static float In(float t, int p) { return (float)Math.Pow(t, p); }
        static float Out(float t, int p) { return 1f - (float)Math.Pow(1f - t, p); }
        static float InOut(float t, int p) { return t < 0.5f ? In(t * 2f, p) / 2f : 0.5f + Out(t * 2f - 1f, p) / 2f; }
    }
}

namespace DG.Tweening.Core
{
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct, IPlugOptions
    {
        public T2 startValue;
        public T2 endValue;
        public T2 changeValue;
        public TPlugOptions plugOptions;
        public DOGetter<T1> getter;
        public DOSetter<T1> setter;

        // value at k between start and end (stand-in: given by whoever makes the tween)
        internal Func<T2, T2, float, T1> evaluate;

        internal TweenerCore(DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration, Func<T2, T2, float, T1> evaluate)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration < 0f ? 0f : duration;
            this.evaluate = evaluate;
        }

        /// <summary>
        /// isRelative is never read in this stub, so a tween set relative still ends at endValue,
        /// whereas DOTween adds the start value to the end value for it.
        /// </summary>
        internal override void Startup()
        {
            startValue = (T2)(object)getter();
        }

        internal override void Apply(float k)
        {
            setter(evaluate(startValue, endValue, k));
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    public interface IPlugOptions
    {
        void Reset();
    }

    public struct NoOptions : IPlugOptions
    {
        public void Reset() { }
    }

    public struct FloatOptions : IPlugOptions
    {
        public bool snapping;
        public void Reset() { snapping = false; }
    }

    public struct VectorOptions : IPlugOptions
    {
        public AxisConstraint axisConstraint;
        public bool snapping;
        public void Reset() { axisConstraint = AxisConstraint.None; snapping = false; }
    }

    public struct ColorOptions : IPlugOptions
    {
        public bool alphaOnly;
        public void Reset() { alphaOnly = false; }
    }
}
