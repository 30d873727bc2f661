// Stand-in for the bought nugget particle renderer (not here): Emit only counts what would be drawn.
using UnityEngine;

/// <summary>A kind of particle. Emit draws nothing; it adds the count to <see cref="emitted"/>.</summary>
public class Particle
{
    public enum Ease { EaseOutSine }

    /// <summary>The gold burst of a collected nugget.</summary>
    public static readonly Particle SuperNugget = new Particle();

    /// <summary>Host side (this stand-in's own addition): total particles emitted so far; the host may reset it to 0.</summary>
    public static int emitted;

    private Particle() { }

    public static void Emit(int count, Particle particle, Transform origin, ParticleSettings settings, Mover mover)
    {
        emitted += count;
    }

    /// <summary>Makes the mover the emitted particles would follow; nothing reads its arguments.</summary>
    public static Mover MoveToRandomEase(Vector3 randomOffset, float startTime, float duration, Vector3 target, float targetRadius, float order, Ease ease)
    {
        return new Mover();
    }

    /// <summary>How particles would travel to a target.</summary>
    public class Mover { }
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
