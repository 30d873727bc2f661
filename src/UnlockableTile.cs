using UnityEngine;

/// <summary>
/// Base of the tiles that are bought with coins: map tiles, monument zones and shop tiles.
/// </summary>
public abstract class UnlockableTile : Unlockable
{
	/// <summary>
	/// Pays what is still owed, then lets the tile open.
	/// </summary>
	internal override void Unlock()
	{
		base.Pay(base.debt);
		this.Unlocked();
	}

	protected virtual void Unlocked()
	{
	}

	/// <summary>
	/// A tile is unlockable while something is still owed on it.
	/// </summary>
	internal bool IsUnlockable()
	{
		return base.debt > 0;
	}

	[SerializeField]
	internal int unlockableId;
}
