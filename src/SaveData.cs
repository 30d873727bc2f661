/// <summary>
/// The saved coins. There is one balance, the player's state; this only reaches it.
/// </summary>
public class SaveData
{
	internal int Coins
	{
		get
		{
			return Main.cLevel.player.state.coins;
		}
		set
		{
			Main.cLevel.player.state.coins = value;
		}
	}
}
