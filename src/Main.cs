using UnityEngine;

/// <summary>
/// The coin save record (version and coins), the current level, and the factory of units.
/// </summary>
public class Main
{
	/// <summary>
	/// Creates a copy of the prefab at the position, turned by rotation degrees about the up axis.
	/// </summary>
	internal static T Create<T>(Component prefab, Vector3 position, float rotation) where T : Component
	{
		return UnityEngine.Object.Instantiate<GameObject>(prefab.gameObject, position, Quaternion.Euler(0f, rotation, 0f)).GetComponent<T>();
	}

	internal static Level cLevel;

	internal string Version;

	internal int Coins;
}
