namespace Business
{
	/// <summary>
	/// Gives the shops the player and the coins they deal with.
	/// </summary>
	internal static class BusinessController
	{
		internal static PlayerController Player()
		{
			return Main.cLevel.player;
		}

		internal static int Coins()
		{
			return SurvivalBear.UI.UserData.Instance.Coins;
		}
	}
}
