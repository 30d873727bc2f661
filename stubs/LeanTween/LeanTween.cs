// Stand-in for LeanTween (the tween package is not here): value and moveLocalY tweens that a hidden runner advances each frame by Time.deltaTime.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { notUsed, linear, easeInSine, easeOutSine, easeInOutSine, easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic, easeInExpo, easeOutExpo, easeInOutExpo, easeOutBack }

/// <summary>One tween of a float from one value to another, bound to a GameObject.</summary>
public class LTDescr
{
    internal GameObject gameObject;
    internal float from, to, time, delay, passed;
    internal Func<float> readFrom;          // when set, the start value is read when the tween starts
    internal Action<float> apply;           // what the tween itself moves, if anything
    internal bool done, started;
    private LeanTweenType ease = LeanTweenType.linear;
    private Action<float> onUpdate;
    private Action onComplete;
    private const float Eps = 1e-4f;        // so that whole frames of 0.02 s add up to a delay or time despite float rounding

    public LTDescr setOnUpdate(Action<float> onUpdate) { this.onUpdate = onUpdate; return this; }
    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
    public LTDescr setDelay(float delay) { this.delay = delay; return this; }
    public LTDescr setEase(LeanTweenType easeType) { ease = easeType; return this; }

    /// <summary>The last update passes exactly `to`, then setOnComplete runs. A destroyed GameObject stops the tween.</summary>
    internal void Advance(float dt)
    {
        if (done) return;
        if (gameObject == null) { done = true; return; }
        if (delay > 0f)
        {
            delay -= dt;
            if (delay > Eps) return;
            dt = Math.Max(0f, -delay);
            delay = 0f;
        }
        if (!started) { started = true; if (readFrom != null) from = readFrom(); }
        passed += dt;
        bool finished = passed >= time - Eps;
        float value = finished ? to : from + (to - from) * Evaluate(ease, passed / time);
        apply?.Invoke(value);
        onUpdate?.Invoke(value);
        if (finished)
        {
            done = true;
            onComplete?.Invoke();
        }
    }

    private static float Evaluate(LeanTweenType ease, float t)
    {
        const float PI = MathF.PI;
        switch (ease)
        {
            case LeanTweenType.easeInSine: return 1f - MathF.Cos(t * PI / 2f);
            case LeanTweenType.easeOutSine: return MathF.Sin(t * PI / 2f);
            case LeanTweenType.easeInOutSine: return (1f - MathF.Cos(PI * t)) / 2f;
            case LeanTweenType.easeInQuad: return t * t;
            case LeanTweenType.easeOutQuad: return 1f - (1f - t) * (1f - t);
            case LeanTweenType.easeInOutQuad: return t < 0.5f ? 2f * t * t : 1f - MathF.Pow(2f - 2f * t, 2f) / 2f;
            case LeanTweenType.easeInCubic: return t * t * t;
            case LeanTweenType.easeOutCubic: return 1f - MathF.Pow(1f - t, 3f);
            case LeanTweenType.easeInOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - MathF.Pow(2f - 2f * t, 3f) / 2f;
            case LeanTweenType.easeInExpo: return MathF.Pow(2f, 10f * t - 10f);
            case LeanTweenType.easeOutExpo: return 1f - MathF.Pow(2f, -10f * t);
            case LeanTweenType.easeInOutExpo: return t < 0.5f ? MathF.Pow(2f, 20f * t - 10f) / 2f : (2f - MathF.Pow(2f, 10f - 20f * t)) / 2f;
            case LeanTweenType.easeOutBack: return 1f + 2.70158f * MathF.Pow(t - 1f, 3f) + 1.70158f * MathF.Pow(t - 1f, 2f);
            default: return t;   // linear, notUsed
        }
    }
}

public static class LeanTween
{
    private static readonly List<LTDescr> tweens = new List<LTDescr>();
    private static Runner runner;

    /// <summary>Tweens a plain value; read it with setOnUpdate.</summary>
    public static LTDescr value(GameObject gameObject, float from, float to, float time)
        => Add(new LTDescr { gameObject = gameObject, from = from, to = to, time = time });

    /// <summary>Moves the object's local y from where it is when the tween starts to `to`.</summary>
    public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
    {
        Transform transform = gameObject.transform;
        return Add(new LTDescr
        {
            gameObject = gameObject, to = to, time = time,
            readFrom = () => transform.localPosition.y,
            apply = y => { Vector3 local = transform.localPosition; local.y = y; transform.localPosition = local; },
        });
    }

    /// <summary>Stops every tween of that GameObject without calling its setOnComplete.</summary>
    public static void cancel(GameObject gameObject)
    {
        foreach (var tween in tweens) if (tween.gameObject == gameObject) tween.done = true;
    }

    public static bool isTweening(GameObject gameObject) => tweens.Exists(t => !t.done && t.gameObject == gameObject);

    private static LTDescr Add(LTDescr tween)
    {
        if (runner == null)
        {
            // No runner, or EngineLoop.Reset destroyed it: tweens of the old scene go with it.
            tweens.Clear();
            runner = new GameObject("~LeanTween").AddComponent<Runner>();
        }
        tweens.Add(tween);
        return tween;
    }

    /// <summary>The hidden object whose Update advances every tween by Time.deltaTime.</summary>
    internal class Runner : MonoBehaviour
    {
        private void Update()
        {
            foreach (var tween in tweens.ToArray()) tween.Advance(Time.deltaTime);
            tweens.RemoveAll(t => t.done);
        }
    }
}
