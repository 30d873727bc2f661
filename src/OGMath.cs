using UnityEngine;

/// <summary>
/// Random picks the game uses.
/// </summary>
internal static class OGMath
{
	/// <summary>
	/// Picks an index with a chance in proportion to its weight.
	/// </summary>
	internal static int GetWeightedRandomIndex(float[] weights)
	{
		float total = 0f;
		for (int i = 0; i < weights.Length; i++)
		{
			total += weights[i];
		}
		float pick = UnityEngine.Random.value * total;
		for (int j = 0; j < weights.Length; j++)
		{
			pick -= weights[j];
			if (pick < 0f)
			{
				return j;
			}
		}
		return weights.Length - 1;
	}
}
