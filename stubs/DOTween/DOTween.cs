// Stand-in for DOTween (the bought tween package is not here): float, scale and move tweens that a hidden runner advances each frame by Time.deltaTime.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
    public delegate void TweenCallback();

    public enum Ease { Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic, InExpo, OutExpo, InOutExpo, OutBack }

    public enum LoopType { Restart, Yoyo, Incremental }

    /// <summary>One running animation. Progress 0 is the start value and 1 the end value.</summary>
    public abstract class Tween
    {
        internal object target;
        internal float duration, delay, elapsed;
        internal int loops = 1, completedLoops;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;   // DOTween's default ease
        internal TweenCallback onComplete, onUpdate;
        internal bool active = true;
        internal Action<float> apply;       // sets the animated value for a progress (Incremental adds whole loops)
        private const float Eps = 1e-4f;    // so that whole frames of 0.02 s add up to a delay or duration despite float rounding

        internal void Advance(float dt)
        {
            if (!active) return;
            if (target is UnityEngine.Object unityTarget && unityTarget == null) { active = false; return; }
            if (delay > 0f)
            {
                delay -= dt;
                if (delay > Eps) return;
                dt = Math.Max(0f, -delay);
                delay = 0f;
            }
            elapsed += dt;
            while (duration > 0f && elapsed >= duration - Eps && (loops < 0 || completedLoops + 1 < loops))
            {
                elapsed -= duration;
                completedLoops++;
            }
            bool done = loops >= 0 && completedLoops + 1 >= loops && elapsed >= duration - Eps;
            Apply(done || duration <= 0f ? 1f : Math.Clamp(elapsed / duration, 0f, 1f));
            onUpdate?.Invoke();
            if (done)
            {
                active = false;
                onComplete?.Invoke();
            }
        }

        internal void Apply(float t)
        {
            bool backwards = loopType == LoopType.Yoyo && completedLoops % 2 == 1;
            float p = DOTween.Evaluate(ease, backwards ? 1f - t : t);
            if (loopType == LoopType.Incremental) p += completedLoops;
            apply(p);
        }

        internal void Kill(bool complete)
        {
            if (!active) return;
            active = false;
            if (!complete) return;
            if (loops > 0) completedLoops = loops - 1;
            Apply(1f);
            onComplete?.Invoke();
        }
    }

    public class Tweener : Tween { }

    /// <summary>Creates tweens and keeps the list the hidden runner advances.</summary>
    public static class DOTween
    {
        private static readonly List<Tween> tweens = new List<Tween>();
        private static Runner runner;

        /// <summary>Tweens from the getter's value (read when the tween starts) to endValue.</summary>
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            float from = 0f;
            bool started = false;
            return Add(null, duration, p =>
            {
                if (!started) { from = getter(); started = true; }
                setter(Lerp(from, endValue, p));
            });
        }

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
            => Add(null, duration, p => setter(Lerp(startValue, endValue, p)));

        /// <summary>Kills the tweens of that target; returns how many.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            int count = 0;
            foreach (var tween in tweens.ToArray())
                if (tween.active && Equals(tween.target, targetOrId)) { tween.Kill(complete); count++; }
            return count;
        }

        public static int KillAll(bool complete = false)
        {
            int count = 0;
            foreach (var tween in tweens.ToArray())
                if (tween.active) { tween.Kill(complete); count++; }
            return count;
        }

        internal static Tweener Add(object target, float duration, Action<float> apply)
        {
            if (runner == null)
            {
                // No runner, or EngineLoop.Reset destroyed it: tweens of the old scene go with it.
                tweens.Clear();
                runner = new GameObject("[DOTween]").AddComponent<Runner>();
            }
            var tween = new Tweener { target = target, duration = duration, apply = apply };
            tweens.Add(tween);
            return tween;
        }

        internal static float Lerp(float a, float b, float p) => p == 1f ? b : a + (b - a) * p;
        internal static Vector3 Lerp(Vector3 a, Vector3 b, float p) => p == 1f ? b : a + (b - a) * p;

        internal static float Evaluate(Ease ease, float t)
        {
            if (t <= 0f) return 0f;
            if (t >= 1f) return 1f;
            const float PI = MathF.PI, back = 1.70158f;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - MathF.Cos(t * PI / 2f);
                case Ease.OutSine: return MathF.Sin(t * PI / 2f);
                case Ease.InOutSine: return (1f - MathF.Cos(PI * t)) / 2f;
                case Ease.InQuad: return t * t;
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : 1f - MathF.Pow(2f - 2f * t, 2f) / 2f;
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: return 1f - MathF.Pow(1f - t, 3f);
                case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - MathF.Pow(2f - 2f * t, 3f) / 2f;
                case Ease.InExpo: return MathF.Pow(2f, 10f * t - 10f);
                case Ease.OutExpo: return 1f - MathF.Pow(2f, -10f * t);
                case Ease.InOutExpo: return t < 0.5f ? MathF.Pow(2f, 20f * t - 10f) / 2f : (2f - MathF.Pow(2f, 10f - 20f * t)) / 2f;
                case Ease.OutBack: return 1f + (back + 1f) * MathF.Pow(t - 1f, 3f) + back * MathF.Pow(t - 1f, 2f);
                default: return 1f - (1f - t) * (1f - t);   // OutQuad, Unset
            }
        }

        /// <summary>The hidden object whose Update advances every tween by Time.deltaTime.</summary>
        internal class Runner : MonoBehaviour
        {
            private void Update()
            {
                foreach (var tween in tweens.ToArray()) tween.Advance(Time.deltaTime);
                tweens.RemoveAll(t => !t.active);
            }
        }
    }

    /// <summary>Settings chained onto a new tween.</summary>
    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }

        /// <summary>loops -1 repeats forever; Yoyo plays back and forth, Restart from the start, Incremental onwards.</summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }
    }

    public static class TweenExtensions
    {
        /// <summary>Stops the tween; with complete it first jumps to the end and calls OnComplete.</summary>
        public static void Kill(this Tween t, bool complete = false) => t.Kill(complete);
        public static bool IsActive(this Tween t) => t != null && t.active;
        public static bool IsPlaying(this Tween t) => t != null && t.active && t.delay <= 0f;
    }

    /// <summary>Tweens on a Transform; the start value is read when the tween starts (after its delay).</summary>
    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = default;
            bool started = false;
            return DOTween.Add(target, duration, p =>
            {
                if (!started) { from = target.localScale; started = true; }
                target.localScale = DOTween.Lerp(from, endValue, p);
            });
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
            => target.DOScale(new Vector3(endValue, endValue, endValue), duration);

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 from = default;
            bool started = false;
            return DOTween.Add(target, duration, p =>
            {
                if (!started) { from = target.position; started = true; }
                target.position = DOTween.Lerp(from, endValue, p);
            });
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            float from = 0f;
            bool started = false;
            return DOTween.Add(target, duration, p =>
            {
                if (!started) { from = target.localPosition.y; started = true; }
                Vector3 local = target.localPosition;
                local.y = DOTween.Lerp(from, endValue, p);
                target.localPosition = local;
            });
        }

        /// <summary>Kills the tweens whose target is this component; returns how many.</summary>
        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);
    }
}
