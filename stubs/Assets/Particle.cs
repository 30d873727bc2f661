// Stand-in for the bought nugget particle renderer (not here): Emit only counts what would be drawn.
using UnityEngine;

/// <summary>A kind of particle. Emit draws nothing; it adds the count to <see cref="emitted"/>.</summary>
public class Particle
{
    public enum Ease { Linear, EaseInSine, EaseOutSine, EaseInOutSine }

    /// <summary>The gold burst of a collected nugget.</summary>
    public static readonly Particle SuperNugget = new Particle("SuperNugget");

    /// <summary>Host side (this stand-in's own addition): total particles emitted so far; the host may reset it to 0.</summary>
    public static int emitted;

    public readonly string name;

    private Particle(string name) { this.name = name; }

    public static void Emit(int count, Particle particle, Transform origin, ParticleSettings settings, Mover mover)
    {
        emitted += count;
    }

    /// <summary>Makes the mover the emitted particles would follow; it only holds its arguments.</summary>
    public static Mover MoveToRandomEase(Vector3 randomOffset, float startTime, float duration, Vector3 target, float targetRadius, float order, Ease ease)
    {
        return new Mover(randomOffset, startTime, duration, target, targetRadius, order, ease);
    }

    /// <summary>How particles would travel to a target: the arguments of MoveToRandomEase, kept as given.</summary>
    public class Mover
    {
        public readonly Vector3 randomOffset, target;
        public readonly float startTime, duration, targetRadius, order;
        public readonly Ease ease;

        public Mover(Vector3 randomOffset, float startTime, float duration, Vector3 target, float targetRadius, float order, Ease ease)
        {
            this.randomOffset = randomOffset; this.startTime = startTime; this.duration = duration;
            this.target = target; this.targetRadius = targetRadius; this.order = order; this.ease = ease;
        }
    }
}

/// <summary>The look and motion of one burst, as Level sets them.</summary>
public class ParticleSettings
{
    public float lifetime, baseSpeed, randomSpeed, randomSpread, randomSpin, pivotRadius, springiness, inheritCenterForce;
    public Quaternion rotation;
    public Vector2 textureOffset, textureScroll;
    public Vector3 gravity, inheritVelocity;
    public float randomRotation, objectScale, randomScale, alignOffset, scaleX;
    public bool yRotationOnly, align;
    public int layer;
}
