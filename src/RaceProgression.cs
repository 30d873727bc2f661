/// <summary>
/// How long the player has been on the move.
/// </summary>
internal class RaceProgression
{
	internal void OnUpdate(float deltaTime)
	{
		this.time += deltaTime;
	}

	internal float time;
}
