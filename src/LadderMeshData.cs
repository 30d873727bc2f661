/// <summary>
/// The mesh data of a pit's ladder.
/// </summary>
internal class LadderMeshData
{
}
