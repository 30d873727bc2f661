// Stand-in for LeanTween (the tween package is not here): value and moveLocalY tweens that a hidden runner advances each frame by Time.deltaTime.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>One linear tween of a float from one value to another, bound to a GameObject.</summary>
public class LTDescr
{
    internal GameObject gameObject;
    internal float from, to, time, passed;
    internal Func<float> readFrom;          // when set, the start value is read when the tween starts
    internal Action<float> apply;           // what the tween itself moves, if anything
    internal bool done, started;
    private Action<float> onUpdate;
    private Action onComplete;
    private const float Eps = 1e-4f;        // so that whole frames of 0.02 s add up to the time despite float rounding

    public LTDescr setOnUpdate(Action<float> onUpdate) { this.onUpdate = onUpdate; return this; }
    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }

    /// <summary>The last update passes exactly `to`, then setOnComplete runs. A destroyed GameObject stops the tween.</summary>
    internal void Advance(float dt)
    {
        if (done) return;
        if (gameObject == null) { done = true; return; }
        if (!started) { started = true; if (readFrom != null) from = readFrom(); }
        passed += dt;
        bool finished = passed >= time - Eps;
        float value = finished ? to : from + (to - from) * (passed / time);
        apply?.Invoke(value);
        onUpdate?.Invoke(value);
        if (finished)
        {
            done = true;
            onComplete?.Invoke();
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
