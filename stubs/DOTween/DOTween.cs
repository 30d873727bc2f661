// Stand-in for DOTween (the bought tween package is not here): float and scale tweens that a hidden runner advances each frame by Time.deltaTime.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void DOSetter<in T>(T pNewValue);
    public delegate void TweenCallback();

    public enum Ease { OutQuad, InOutQuad }

    public enum LoopType { Restart, Yoyo }

    /// <summary>One running animation. Progress 0 is the start value and 1 the end value.</summary>
    public abstract class Tween
    {
        internal object target;
        internal float duration, delay, elapsed;
        internal int loops = 1, completedLoops;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;   // DOTween's default ease
        internal TweenCallback onComplete;
        internal bool active = true;
        internal Action<float> apply;       // sets the animated value for a progress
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
            if (done)
            {
                active = false;
                onComplete?.Invoke();
            }
        }

        internal void Apply(float t)
        {
            bool backwards = loopType == LoopType.Yoyo && completedLoops % 2 == 1;
            apply(DOTween.Evaluate(ease, backwards ? 1f - t : t));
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
            if (ease == Ease.InOutQuad) return t < 0.5f ? 2f * t * t : 1f - MathF.Pow(2f - 2f * t, 2f) / 2f;
            return 1f - (1f - t) * (1f - t);   // OutQuad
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
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

        /// <summary>loops -1 repeats forever; Yoyo plays back and forth, Restart from the start.</summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }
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

        /// <summary>Kills the tweens whose target is this component; returns how many.</summary>
        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);
    }
}
