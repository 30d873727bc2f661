using UnityEngine;

/// <summary>
/// The ladder of a map tile's pit.
/// </summary>
public class Ladder : MonoBehaviour
{
}
