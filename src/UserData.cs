namespace SurvivalBear.UI
{
	/// <summary>
	/// The user's saved data, reached from anywhere through Instance.
	/// </summary>
	public class UserData : SaveData
	{
		internal static UserData Instance { get; } = new UserData();
	}
}
