/// <summary>
/// The mesh data of a pit or its back wall.
/// </summary>
internal class PitMeshData
{
}
