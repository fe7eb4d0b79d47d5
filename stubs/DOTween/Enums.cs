// Stand-in for DOTween's enums and delegates (DG.Tweening Ease, LoopType, AutoPlay, UpdateType, LogBehaviour, TweenCallback; DG.Tweening.Core DOGetter/DOSetter; DG.Tweening.Core.Enums RewindCallbackMode).
namespace DG.Tweening
{
    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc,
        InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce,
        Flash, InFlash, OutFlash, InOutFlash, INTERNAL_Zero, INTERNAL_Custom
    }

    public enum LoopType { Restart, Yoyo, Incremental }

    public enum AutoPlay { None, AutoPlaySequences, AutoPlayTweeners, All }

    public enum UpdateType { Normal, Late, Fixed, Manual }

    public enum LogBehaviour { Default, Verbose, ErrorsOnly }

    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }

    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);
    public delegate float EaseFunction(float time, float duration, float overshootOrAmplitude, float period);
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening.Core.Enums
{
    public enum RewindCallbackMode { FireIfPositionChanged, FireAlwaysWithRewind, FireAlways }
    public enum SafeModeLogBehaviour { None, Normal, Warning, Error }
    public enum NestedTweenFailureBehaviour { TryToPreserveSequence, KillWholeSequence }
}
