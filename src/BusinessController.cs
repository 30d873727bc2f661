namespace Business
{
	/// <summary>
	/// Gives the shops the player they deal with.
	/// </summary>
	internal static class BusinessController
	{
		internal static PlayerController Player()
		{
			return Main.cLevel.player;
		}
	}
}
