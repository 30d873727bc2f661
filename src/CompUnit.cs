using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What a unit of the company carries and pays with. Coins are the one balance, the player's.
/// </summary>
public class CompUnit : MonoBehaviour
{
	internal int Coins
	{
		get
		{
			return SurvivalBear.UI.UserData.Instance.Coins;
		}
		set
		{
			SurvivalBear.UI.UserData.Instance.Coins = value;
		}
	}

	/// <summary>
	/// Shows the coins the unit now has.
	/// </summary>
	internal void UpdateAmount()
	{
		MainUI.current.UpdateCoins(this.Coins, this.Coins);
	}

	internal List<GameObject> things = new List<GameObject>();
}
