/// <summary>
/// Versions of the saved data.
/// </summary>
internal static class DataUtilities
{
	/// <summary>
	/// The version part for a build number; it is the number itself.
	/// </summary>
	internal static string GetDataVersion(string build)
	{
		return build;
	}
}
