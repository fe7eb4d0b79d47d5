/*
 * A linear tween that the caller drives: each Step adds the frame time to Elapsed and turns
 * Elapsed/Duration into progress clamped to 0..1, which goes to the update callback. When progress
 * reaches 1, the state becomes Completed and the completion callback fires once. Any Step while
 * State is not Playing only returns the state. LocalMoveTo uses this to lerp a transform's local
 * position.
 */
using System;
using UnityEngine;

namespace MyTween
{
    public enum TweenState
    {
        Playing,
        Paused,
        Completed,
    }

    /// <summary>
    /// 从 0 到 1 的线性进度，由调用者每帧 Step
    /// </summary>
    public class Tween
    {
        public float Duration;
        public float Elapsed;
        public TweenState State = TweenState.Playing;
        private readonly Action<float> onUpdate;
        private Action onComplete;

        public Tween(float duration, Action<float> onUpdate)
        {
            Duration = duration;
            this.onUpdate = onUpdate;
        }

        public Tween OnComplete(Action call)
        {
            onComplete = call;
            return this;
        }

        public TweenState Step(float deltaTime)
        {
            if (State != TweenState.Playing) return State;
            Elapsed += deltaTime;
            // A duration of zero or less gives 1 at once, so the tween finishes on its first Step.
            // For example, duration 2 and elapsed 0.5 give 0.25.
            float t = Duration <= 0 ? 1f : Mathf.Clamp01(Elapsed / Duration);
            onUpdate?.Invoke(t);
            if (t >= 1f)
            {
                State = TweenState.Completed;
                onComplete?.Invoke();
            }
            return State;
        }
    }

    public static class TweenEx
    {
        /// <summary>
        /// 把 t 的本地坐标在 duration 秒内移到 to
        /// </summary>
        public static Tween LocalMoveTo(this Transform t, Vector3 to, float duration)
        {
            // The start position is taken when the tween is built, not on its first Step.
            var from = t.localPosition;
            return new Tween(duration, p => t.localPosition = Vector3.Lerp(from, to, p));
        }
    }
}
