/// <summary>
/// Tile type that adds nothing to UnlockableTile.
/// </summary>
public class ShopTile : UnlockableTile
{
}
