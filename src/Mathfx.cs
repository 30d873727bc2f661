using UnityEngine;

/// <summary>
/// Easing curves.
/// </summary>
internal static class Mathfx
{
	/// <summary>
	/// Eases out along a quarter sine from start to end.
	/// </summary>
	internal static float Sinerp(float start, float end, float value)
	{
		return Mathf.Lerp(start, end, Mathf.Sin(value * Mathf.PI * 0.5f));
	}

	/// <summary>
	/// 0 at x = 0 and x = 1, 1 at x = 0.5; k shapes the arc.
	/// </summary>
	internal static float Parabola(float x, float k)
	{
		return Mathf.Pow(4f * x * (1f - x), k);
	}

	/// <summary>
	/// Lerps between two angles in degrees the short way round.
	/// </summary>
	internal static float Clerp(float start, float end, float value)
	{
		float delta = Mathf.Repeat(end - start + 180f, 360f) - 180f;
		return start + delta * value;
	}
}
