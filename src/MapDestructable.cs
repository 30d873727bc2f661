using UnityEngine;

/// <summary>
/// A piece of a layer that can be dug away.
/// </summary>
public class MapDestructable : MonoBehaviour
{
}
