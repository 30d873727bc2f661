// Stand-in for the in-house tween helper's OnMesh() chain (its source is not here): a colour sequence on one object, played through its TweenHelper.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A colour sequence built by chaining, then started with Play(). It animates the object's UI Graphic
/// colour (TMP_Text, Image) if it has one, else its Renderer's material colour.
/// Keys are numbered: key 0 is the start colour of Colors(), key n the target of the n-th Ease().
/// Times: Ease() takes hundredths of a second (30 = 0.30 s), Delay() takes seconds.
/// MainUI's pulse: hold transparent for 0.15 s, flash white -> purple in 0.30 s -> white in 1.27 s,
/// then hold transparent again.
/// </summary>
public class MeshTween
{
    private struct Key { public float seconds; public curve curve; public Color to; }

    private readonly GameObject target;
    private readonly List<Key> keys = new List<Key>();
    private Color? from, hold;
    private int slot, firstKey = 1, lastKey = int.MaxValue;
    private float delay;

    public MeshTween(GameObject target) { this.target = target; }

    /// <summary>from: the colour key 0 starts at. hold: the colour shown during Delay and kept after the last key.</summary>
    public MeshTween Colors(Color from, Color hold) { this.from = from; this.hold = hold; return this; }

    /// <summary>Adds a key: ease from the previous key's colour to `to` over `hundredths` / 100 seconds.</summary>
    public MeshTween Ease(float hundredths, curve c, Color to)
    {
        keys.Add(new Key { seconds = hundredths / 100f, curve = c, to = to });
        return this;
    }

    /// <summary>The TweenHelper slot the sequence plays in (Kill(slot) stops it); the name is not kept.</summary>
    public MeshTween UniqueName(int slot, string name) { this.slot = slot; return this; }

    /// <summary>Plays keys firstKey..lastKey once, no loop, starting from key firstKey - 1's colour.</summary>
    public MeshTween LoopNone(int firstKey, int lastKey) { this.firstKey = Math.Max(1, firstKey); this.lastKey = lastKey; return this; }

    /// <summary>Seconds to wait (showing the hold colour) before the first key.</summary>
    public MeshTween Delay(float seconds) { delay = Math.Max(0f, seconds); return this; }

    /// <summary>Puts the sequence in its slot of the object's TweenHelper, replacing what was there.</summary>
    public TweenHelper Play()
    {
        var graphic = target.GetComponent<Graphic>();
        var renderer = graphic == null ? target.GetComponent<Renderer>() : null;
        Action<Color> set = c => { if (graphic != null) graphic.color = c; else if (renderer != null) renderer.material.color = c; };
        Color current = graphic != null ? graphic.color : renderer != null ? renderer.material.color : Color.white;

        int first = Math.Min(firstKey, keys.Count + 1), last = Math.Min(lastKey, keys.Count);
        var played = first <= last ? keys.GetRange(first - 1, last - first + 1) : new List<Key>();
        Color start = first == 1 ? from ?? current : keys[first - 2].to;
        Color end = played.Count > 0 ? played[played.Count - 1].to : start;
        float total = delay;
        foreach (var key in played) total += key.seconds;

        set(hold ?? start);
        return target.GetOrAddComponent<TweenHelper>().Add(slot, t =>
        {
            float time = t * total - delay;
            if (t >= 1f) { set(end); return; }
            if (time < 0f) { set(hold ?? start); return; }
            Color a = start;
            foreach (var key in played)
            {
                if (time < key.seconds)
                {
                    set(Lerp(a, key.to, TweenHelper.GetCurveEvaluation(key.curve, time / key.seconds)));
                    return;
                }
                time -= key.seconds;
                a = key.to;
            }
            set(end);
        }, total, TweenHelper.Type.Manual, () => set(hold ?? end), false);
    }

    private static Color Lerp(Color a, Color b, float k) =>
        new Color(a.r + (b.r - a.r) * k, a.g + (b.g - a.g) * k, a.b + (b.b - a.b) * k, a.a + (b.a - a.a) * k);
}
