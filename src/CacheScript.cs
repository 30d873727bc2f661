/// <summary>
/// Small checks that scripts share.
/// </summary>
internal static class CacheScript
{
	/// <summary>
	/// Whether value is one of the options.
	/// </summary>
	internal static bool In(string value, params string[] options)
	{
		for (int i = 0; i < options.Length; i++)
		{
			if (options[i] == value)
			{
				return true;
			}
		}
		return false;
	}
}
