/// <summary>
/// The level file's state: what was read last and whether a save is there.
/// </summary>
internal static class SaveLoad
{
	internal static void ResetData()
	{
		SaveLoad.gameData = new Level.DataFile();
		SaveLoad.save = false;
		SaveLoad.load = false;
	}

	internal static Level.DataFile gameData;

	internal static bool save;

	internal static bool load;
}
