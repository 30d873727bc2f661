using UnityEngine;

/// <summary>
/// A route that workers walk.
/// </summary>
public class Way : MonoBehaviour
{
}
