using System.Collections.Generic;
using Enums;

namespace Enums
{
	internal enum Stat
	{
		BoostValue
	}
}

/// <summary>
/// The game's tunable values, one for each Stat, starting at zero.
/// </summary>
internal static class Stats
{
	internal static Stats.Value Get(Stat stat)
	{
		Stats.Value value;
		if (!Stats.values.TryGetValue(stat, out value))
		{
			value = new Stats.Value();
			Stats.values[stat] = value;
		}
		return value;
	}

	private static readonly Dictionary<Stat, Stats.Value> values = new Dictionary<Stat, Stats.Value>();

	internal class Value
	{
		internal float Get()
		{
			return this.value;
		}

		internal float value;
	}
}
