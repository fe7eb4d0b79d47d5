// Stand-in for DOTween's extension classes: DG.Tweening.ShortcutExtensions (Transform/Component shortcuts), TweenSettingsExtensions (SetEase, SetLoops, OnComplete...) and TweenExtensions (Play, Pause, Kill...).
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Gives Transform and Component shortcuts that build tweens through DOTween.To, each tagged
    /// with its transform as target. Most settings methods write a tween's fields only while it is
    /// active. The control and query methods forward to the tween's internal Do methods or read its
    /// state, and treat a null tween as a no-op or zero.
    /// </summary>
    public static class ShortcutExtensions
    {
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        public static int DOComplete(this Component target, bool withCallbacks = false)
        {
            return DOTween.Complete(target, withCallbacks);
        }

        public static int DOPause(this Component target)
        {
            return DOTween.Pause(target);
        }

        public static int DOPlay(this Component target)
        {
            return DOTween.Play(target);
        }

        /// <summary>
        /// snapping is ignored here and by the other move shortcuts, whereas DOTween rounds the
        /// tweened values to whole numbers when it is true.
        /// </summary>
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.position, x => target.position = x, endValue, duration).SetTarget(target);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Axis(() => target.position, x => target.position = x, 0, endValue, duration, target);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Axis(() => target.position, x => target.position = x, 1, endValue, duration, target);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Axis(() => target.position, x => target.position = x, 2, endValue, duration, target);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.localPosition, x => target.localPosition = x, endValue, duration).SetTarget(target);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Axis(() => target.localPosition, x => target.localPosition = x, 0, endValue, duration, target);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Axis(() => target.localPosition, x => target.localPosition = x, 1, endValue, duration, target);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Axis(() => target.localPosition, x => target.localPosition = x, 2, endValue, duration, target);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(() => target.localScale, x => target.localScale = x, endValue, duration).SetTarget(target);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        // the scale swings about its start and comes back to it
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            var t = DOTween.To(() => target.localScale, x => target.localScale = x, Vector3.zero, duration);
            t.evaluate = (s, e, k) => s + punch * ((float)Math.Sin(k * Math.PI * (vibrato < 1 ? 1 : vibrato)) * (1f - k));
            t.easeType = Ease.Linear;
            return t.SetTarget(target);
        }

        // rotation is not drawn here: the shake keeps the target's rotation and only takes its time
        public static Tweener DOShakeRotation(this Transform target, float duration, float strength = 90f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
        {
            return DOTween.Wait(duration).SetTarget(target);
        }

        /// <summary>
        /// This stub leaves the position as it is and only waits for the duration, unlike DOTween,
        /// which shakes the position randomly around its start.
        /// </summary>
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            return DOTween.Wait(duration).SetTarget(target);
        }

        static TweenerCore<Vector3, Vector3, VectorOptions> Axis(DOGetter<Vector3> getter, DOSetter<Vector3> setter, int axis, float endValue, float duration, Transform target)
        {
            var end = Vector3.zero;
            end[axis] = endValue;
            var t = DOTween.To(getter, setter, end, duration);
            t.plugOptions.axisConstraint = axis == 0 ? AxisConstraint.X : (axis == 1 ? AxisConstraint.Y : AxisConstraint.Z);
            t.evaluate = (s, e, k) => { var v = getter(); v[axis] = s[axis] + (e[axis] - s[axis]) * k; return v; };
            return t.SetTarget(target);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetAutoKill<T>(this T t) where T : Tween
        {
            return t.SetAutoKill(true);
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            if (t != null && t.active) t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T SetId<T>(this T t, object objectId) where T : Tween
        {
            if (t != null && t.active) t.id = objectId;
            return t;
        }

        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            if (t != null && t.active) t.target = target;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            if (t != null && t.active) t.loops = loops < -1 ? -1 : loops;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            if (t != null && t.active)
            {
                t.loops = loops < -1 ? -1 : loops;
                t.loopType = loopType;
            }
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            if (t != null && t.active) t.easeType = ease;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease, float overshoot) where T : Tween
        {
            if (t != null && t.active)
            {
                t.easeType = ease;
                t.easeOvershootOrAmplitude = overshoot;
            }
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (t != null && t.active && !t.startupDone)
            {
                t.delay = delay;
                t.elapsedDelay = 0f;
                t.delayComplete = delay <= 0f;
            }
            return t;
        }

        public static T SetRelative<T>(this T t) where T : Tween
        {
            if (t != null && t.active) t.isRelative = true;
            return t;
        }

        /// <summary>
        /// Both SetUpdate overloads return the tween unchanged in this stub, so every tween here
        /// runs on the same update. DOTween records the update type and, when isIndependentUpdate
        /// is true, drives the tween with time that ignores Unity's timeScale.
        /// </summary>
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            return t;
        }

        public static T SetUpdate<T>(this T t, UpdateType updateType, bool isIndependentUpdate = false) where T : Tween
        {
            return t;
        }





        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null && t.active) t.onUpdate = action;
            return t;
        }


        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null && t.active) t.onComplete = action;
            return t;
        }

    }

    public static class TweenExtensions
    {
        public static void Complete(this Tween t)
        {
            if (t != null) t.DoComplete();
        }

        public static void Complete(this Tween t, bool withCallbacks)
        {
            if (t != null) t.DoComplete();
        }

        public static void Kill(this Tween t, bool complete = false)
        {
            if (t != null) t.DoKill(complete);
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            if (t != null) t.DoPause();
            return t;
        }

        public static T Play<T>(this T t) where T : Tween
        {
            if (t != null) t.DoPlay();
            return t;
        }

        public static void PlayBackwards(this Tween t)
        {
            if (t != null) t.DoPlayBackwards();
        }

        public static void PlayForward(this Tween t)
        {
            if (t != null) t.DoPlayForward();
        }

        public static void Restart(this Tween t, bool includeDelay = true, float changeDelayTo = -1f)
        {
            if (t == null) return;
            if (changeDelayTo >= 0f) t.delay = changeDelayTo;
            t.DoRewind(includeDelay, true);
        }

        public static void Rewind(this Tween t, bool includeDelay = true)
        {
            if (t != null) t.DoRewind(includeDelay, false);
        }

        public static void TogglePause(this Tween t)
        {
            if (t == null) return;
            if (t.isPlaying) t.DoPause();
            else t.DoPlay();
        }

        public static bool IsActive(this Tween t)
        {
            return t != null && t.active;
        }

        public static bool IsPlaying(this Tween t)
        {
            return t != null && t.active && t.isPlaying;
        }

        public static bool IsComplete(this Tween t)
        {
            return t != null && t.active && t.isComplete;
        }

        public static bool IsBackwards(this Tween t)
        {
            return t != null && t.isBackwards;
        }

        public static int CompletedLoops(this Tween t)
        {
            return t == null ? 0 : t.completedLoops;
        }

        public static int Loops(this Tween t)
        {
            return t == null ? 0 : t.loops;
        }

        public static float Delay(this Tween t)
        {
            return t == null ? 0f : t.delay;
        }

        public static float Duration(this Tween t, bool includeLoops = true)
        {
            if (t == null) return 0f;
            if (!includeLoops) return t.duration;
            return t.loops < 0 ? float.PositiveInfinity : t.duration * (t.loops == 0 ? 1 : t.loops);
        }

        public static float Elapsed(this Tween t, bool includeLoops = true)
        {
            if (t == null) return 0f;
            return includeLoops ? t.completedLoops * t.duration + (t.isComplete ? 0f : t.position) : t.position;
        }

        public static float ElapsedPercentage(this Tween t, bool includeLoops = true)
        {
            float d = t.Duration(includeLoops);
            return d > 0f && !float.IsInfinity(d) ? t.Elapsed(includeLoops) / d : 0f;
        }
    }
}
