// Stand-in for the in-house tween helper MainUI uses (its source is not here): byte `color`, `curve` easings, the TweenHelper slot component and GetOrAddComponent.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>A colour in bytes, 0..255 a channel.</summary>
[Serializable]
public struct color
{
    public byte r, g, b, a;

    /// <summary>A gray: r = g = b = gray, with that alpha. `new color(32, 0)` is a transparent dark gray.</summary>
    public color(int gray, int alpha) : this(gray, gray, gray, alpha) { }

    /// <summary>An opaque colour: `new color(100, 0, 127)` is purple.</summary>
    public color(int r, int g, int b) : this(r, g, b, 255) { }

    public color(int r, int g, int b, int a)
    {
        this.r = (byte)Math.Clamp(r, 0, 255);
        this.g = (byte)Math.Clamp(g, 0, 255);
        this.b = (byte)Math.Clamp(b, 0, 255);
        this.a = (byte)Math.Clamp(a, 0, 255);
    }

    public static color white => new color(255, 255);

    /// <summary>The same colour as Unity's Color, 0..1 a channel.</summary>
    public Color toFloat => new Color(r / 255f, g / 255f, b / 255f, a / 255f);

    public static implicit operator Color(color c) => c.toFloat;
}

public enum curve { easeInOutSine, easeInExpo, easeOutExpo }

/// <summary>
/// Runs tweens in numbered slots on its GameObject. Each frame (while the object is active) a slot
/// advances by Time.deltaTime and its onUpdate gets t in 0..1; the last call gets exactly 1, then the
/// slot is freed and onComplete runs. A looping slot starts over instead and never completes.
/// </summary>
public class TweenHelper : MonoBehaviour
{
    /// <summary>Manual: onUpdate does the animating itself (the only kind the game uses).</summary>
    public enum Type { Manual }

    private class Slot
    {
        public Action<float> onUpdate;
        public Action onComplete;
        public float duration, elapsed;
        public bool loop;
    }

    private readonly Dictionary<int, Slot> slots = new Dictionary<int, Slot>();

    /// <summary>Puts a tween in the slot, replacing what was there.</summary>
    public TweenHelper Add(int slot, Action<float> onUpdate, float duration, Type type, Action onComplete, bool loop)
    {
        slots[slot] = new Slot { onUpdate = onUpdate, duration = duration, onComplete = onComplete, loop = loop };
        return this;
    }

    /// <summary>Frees the slot; its onComplete does not run.</summary>
    public TweenHelper Remove(int slot)
    {
        slots.Remove(slot);
        return this;
    }

    /// <summary>Stops the slot's tween where it is; the same as Remove.</summary>
    public TweenHelper Kill(int slot) => Remove(slot);

    /// <summary>Names the slot's tween; nothing reads the name here.</summary>
    public TweenHelper UniqueName(int slot, string name) => this;

    private void Update()
    {
        foreach (var pair in new List<KeyValuePair<int, Slot>>(slots))
        {
            Slot s = pair.Value;
            if (!IsCurrent(pair.Key, s)) continue;   // freed or replaced by an earlier callback
            s.elapsed += Time.deltaTime;
            float t = s.elapsed >= s.duration - 1e-4f ? 1f : s.elapsed / s.duration;   // whole frames add up despite float rounding
            s.onUpdate?.Invoke(t);
            if (t < 1f || !IsCurrent(pair.Key, s)) continue;
            if (s.loop)
            {
                s.elapsed = s.duration > 0f ? s.elapsed - s.duration : 0f;
                continue;
            }
            slots.Remove(pair.Key);
            s.onComplete?.Invoke();
        }
    }

    private bool IsCurrent(int slot, Slot s) => slots.TryGetValue(slot, out var now) && now == s;

    /// <summary>The eased value of t (0..1) along the curve.</summary>
    public static float GetCurveEvaluation(curve c, float t)
    {
        if (t <= 0f) return 0f;
        if (t >= 1f) return 1f;
        switch (c)
        {
            case curve.easeInOutSine: return (1f - MathF.Cos(MathF.PI * t)) / 2f;
            case curve.easeInExpo: return MathF.Pow(2f, 10f * t - 10f);
            default: return 1f - MathF.Pow(2f, -10f * t);   // easeOutExpo
        }
    }
}

public static class TweenHelperExtensions
{
    public static T GetOrAddComponent<T>(this GameObject gameObject) where T : Component
    {
        T found = gameObject.GetComponent<T>();
        return found != null ? found : gameObject.AddComponent<T>();
    }

    /// <summary>Starts a colour sequence on this object (see MeshTween); nothing runs until Play().</summary>
    public static MeshTween OnMesh(this GameObject gameObject) => new MeshTween(gameObject);
}
