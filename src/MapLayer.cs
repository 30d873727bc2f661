using UnityEngine;

/// <summary>
/// One layer of a map tile's pit.
/// </summary>
public class MapLayer : MonoBehaviour
{
}
namespace LevelEditor { }
