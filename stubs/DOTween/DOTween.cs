// Stand-in for DOTween's entry points: DG.Tweening.DOTween (settings, To, Kill), DG.Tweening.Core.DOTweenComponent (the hidden DontDestroyOnLoad object whose Update advances every live tween by Time.deltaTime) and DG.Tweening.Core.DOTweenSettings.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Core.Enums;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public interface IDOTweenInit
    {
        IDOTweenInit SetCapacity(int tweenersCapacity, int sequencesCapacity);
    }

    public class DOTween
    {
        public static readonly string Version = "1.2.000";

        public static bool useSafeMode = true;
        public static bool showUnityEditorReport;
        public static float timeScale = 1f;
        public static bool useSmoothDeltaTime;
        public static float maxSmoothUnscaledTime = 0.15f;
        public static RewindCallbackMode rewindCallbackMode = RewindCallbackMode.FireIfPositionChanged;
        public static LogBehaviour logBehaviour = LogBehaviour.ErrorsOnly;
        public static bool drawGizmos = true;
        public static bool debugMode;
        public static bool debugStoreTargetId = true;
        public static UpdateType defaultUpdateType = UpdateType.Normal;
        public static bool defaultTimeScaleIndependent;
        public static AutoPlay defaultAutoPlay = AutoPlay.All;
        public static bool defaultAutoKill = true;
        public static LoopType defaultLoopType = LoopType.Restart;
        public static bool defaultRecyclable;
        public static Ease defaultEaseType = Ease.OutQuad;
        public static float defaultEaseOvershootOrAmplitude = 1.70158f;
        public static float defaultEasePeriod;

        class Init_ : IDOTweenInit
        {
            public IDOTweenInit SetCapacity(int tweenersCapacity, int sequencesCapacity)
            {
                SetTweensCapacity(tweenersCapacity, sequencesCapacity);
                return this;
            }
        }

        public static IDOTweenInit Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            // In this stub recycleAllByDefault is ignored, whereas DOTween's Init uses it to set
            // defaultRecyclable.
            if (useSafeMode != null) DOTween.useSafeMode = useSafeMode.Value;
            if (logBehaviour != null) DOTween.logBehaviour = logBehaviour.Value;
            TweenManager.EnsureComponent();
            return new Init_();
        }

        // the tween list grows as needed
        public static void SetTweensCapacity(int tweenersCapacity, int sequencesCapacity)
        {
            TweenManager.EnsureComponent();
        }

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return TweenManager.Add(new TweenerCore<float, float, FloatOptions>(getter, setter, endValue, duration,
                (s, e, k) => s + (e - s) * k));
        }

        public static TweenerCore<int, int, NoOptions> To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return TweenManager.Add(new TweenerCore<int, int, NoOptions>(getter, setter, endValue, duration,
                (s, e, k) => (int)Math.Round(s + (e - s) * k)));
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return TweenManager.Add(new TweenerCore<Vector2, Vector2, VectorOptions>(getter, setter, endValue, duration,
                (s, e, k) => new Vector2(s.x + (e.x - s.x) * k, s.y + (e.y - s.y) * k)));
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return TweenManager.Add(new TweenerCore<Vector3, Vector3, VectorOptions>(getter, setter, endValue, duration,
                (s, e, k) => Vector3.LerpUnclamped(s, e, k)));
        }

        public static TweenerCore<Color, Color, ColorOptions> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return TweenManager.Add(new TweenerCore<Color, Color, ColorOptions>(getter, setter, endValue, duration,
                (s, e, k) => new Color(s.r + (e.r - s.r) * k, s.g + (e.g - s.g) * k, s.b + (e.b - s.b) * k, s.a + (e.a - s.a) * k)));
        }

        public static TweenerCore<Color, Color, ColorOptions> ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            var t = TweenManager.Add(new TweenerCore<Color, Color, ColorOptions>(getter, setter, new Color(0f, 0f, 0f, endValue), duration,
                (s, e, k) => { var c = getter(); c.a = s.a + (e.a - s.a) * k; return c; }));
            t.plugOptions.alphaOnly = true;
            return t;
        }

        // a tween whose value is its time (used by the shortcuts that only wait or shake)
        internal static TweenerCore<float, float, FloatOptions> Wait(float duration)
        {
            float v = 0f;
            return To(() => v, x => v = x, duration, duration);
        }

        public static int Kill(object targetOrId, bool complete = false)
        {
            return TweenManager.Kill(t => Equals(t.target, targetOrId) || Equals(t.id, targetOrId), complete);
        }

        public static int KillAll(bool complete = false)
        {
            return TweenManager.Kill(t => true, complete);
        }

        public static int Complete(object targetOrId, bool withCallbacks = false)
        {
            int n = 0;
            foreach (var t in TweenManager.Live())
                if (Equals(t.target, targetOrId) || Equals(t.id, targetOrId)) { t.DoComplete(); n++; }
            return n;
        }

        public static int Pause(object targetOrId)
        {
            int n = 0;
            foreach (var t in TweenManager.Live())
                if (Equals(t.target, targetOrId) || Equals(t.id, targetOrId)) { t.DoPause(); n++; }
            return n;
        }

        public static int Play(object targetOrId)
        {
            int n = 0;
            foreach (var t in TweenManager.Live())
                if (Equals(t.target, targetOrId) || Equals(t.id, targetOrId)) { t.DoPlay(); n++; }
            return n;
        }

        public static bool IsTweening(object targetOrId, bool alsoCheckIfIsPlaying = false)
        {
            foreach (var t in TweenManager.Live())
                if ((Equals(t.target, targetOrId) || Equals(t.id, targetOrId)) && (!alsoCheckIfIsPlaying || t.isPlaying))
                    return true;
            return false;
        }

        public static int TotalPlayingTweens()
        {
            int n = 0;
            foreach (var t in TweenManager.Live())
                if (t.isPlaying) n++;
            return n;
        }

        public static void Clear(bool destroy = false)
        {
            // In this stub only the tween list is emptied and the destroy argument is ignored.
            // DOTween with destroy true also destroys its hidden object and resets its
            // initialization and settings.
            TweenManager.Clear();
        }
    }

    internal static class TweenManager
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static DOTweenComponent component;

        internal static void EnsureComponent()
        {
            if (component != null)
                return;
            // a fresh component (first use, or after everything was destroyed): earlier tweens are dropped
            tweens.Clear();
            var go = new GameObject("[DOTween]");
            go.hideFlags = HideFlags.HideInHierarchy;
            UnityEngine.Object.DontDestroyOnLoad(go);
            component = go.AddComponent<DOTweenComponent>();
        }

        internal static T Add<T>(T t) where T : Tween
        {
            EnsureComponent();
            t.active = true;
            t.autoKill = DOTween.defaultAutoKill;
            t.loopType = DOTween.defaultLoopType;
            t.easeType = DOTween.defaultEaseType;
            t.easeOvershootOrAmplitude = DOTween.defaultEaseOvershootOrAmplitude;
            t.isPlaying = DOTween.defaultAutoPlay == AutoPlay.All || DOTween.defaultAutoPlay == AutoPlay.AutoPlayTweeners;
            tweens.Add(t);
            return t;
        }

        internal static Tween[] Live()
        {
            return tweens.FindAll(t => t.active).ToArray();
        }

        internal static int Kill(Predicate<Tween> match, bool complete)
        {
            int n = 0;
            foreach (var t in Live())
            {
                if (!match(t))
                    continue;
                t.DoKill(complete);
                n++;
            }
            tweens.RemoveAll(t => !t.active);
            return n;
        }

        internal static void Update(float deltaTime)
        {
            float dt = deltaTime * DOTween.timeScale;
            foreach (var t in tweens.ToArray())
                t.Update(dt * t.timeScale);
            tweens.RemoveAll(t => !t.active);
        }

        internal static void Clear()
        {
            tweens.Clear();
        }
    }
}

namespace DG.Tweening.Core
{
    public class DOTweenComponent : MonoBehaviour, IDOTweenInit
    {
        public int inspectorUpdater;

        void Update()
        {
            // In this stub every tween is advanced here from scaled Time.deltaTime.
            // defaultUpdateType, defaultTimeScaleIndependent and useSmoothDeltaTime are never
            // read, whereas DOTween can also run late, fixed, manual and unscaled-time tweens.
            TweenManager.Update(Time.deltaTime);
        }

        public IDOTweenInit SetCapacity(int tweenersCapacity, int sequencesCapacity)
        {
            DOTween.SetTweensCapacity(tweenersCapacity, sequencesCapacity);
            return this;
        }
    }

    public class DOTweenSettings
    {
        public const string AssetName = "DOTweenSettings";
        public const string AssetFullFilename = AssetName + ".asset";

        public enum SettingsLocation { AssetsDirectory, DOTweenDirectory, DemigiantDirectory }

        public class SafeModeOptions
        {
            public SafeModeLogBehaviour logBehaviour = SafeModeLogBehaviour.Warning;
            public NestedTweenFailureBehaviour nestedTweenFailureBehaviour = NestedTweenFailureBehaviour.TryToPreserveSequence;
        }

        public class ModulesSetup
        {
            public bool showPanel;
            public bool audioEnabled = true;
            public bool physicsEnabled = true;
            public bool physics2DEnabled = true;
            public bool spriteEnabled = true;
            public bool uiEnabled = true;
            public bool textMeshProEnabled;
            public bool tk2DEnabled;
            public bool deAudioEnabled;
            public bool deUnityExtendedEnabled;
            public bool epoOutlineEnabled;
        }

        public bool useSafeMode = true;
        public SafeModeOptions safeModeOptions = new SafeModeOptions();
        public float timeScale = 1f;
        public bool useSmoothDeltaTime;
        public float maxSmoothUnscaledTime = 0.15f;
        public RewindCallbackMode rewindCallbackMode = RewindCallbackMode.FireIfPositionChanged;
        public bool showUnityEditorReport;
        public LogBehaviour logBehaviour = LogBehaviour.ErrorsOnly;
        public bool drawGizmos = true;
        public bool defaultRecyclable;
        public AutoPlay defaultAutoPlay = AutoPlay.All;
        public UpdateType defaultUpdateType;
        public bool defaultTimeScaleIndependent;
        public Ease defaultEaseType = Ease.OutQuad;
        public float defaultEaseOvershootOrAmplitude = 1.70158f;
        public float defaultEasePeriod;
        public bool defaultAutoKill = true;
        public LoopType defaultLoopType = LoopType.Restart;
        public bool debugMode;
        public bool debugStoreTargetId = true;
        public bool showPreviewPanel = true;
        public SettingsLocation storeSettingsLocation = SettingsLocation.AssetsDirectory;
        public ModulesSetup modules = new ModulesSetup();
        public bool showPlayingTweens;
        public bool showPausedTweens;
    }
}
