using UnityEngine;

/// <summary>
/// View helpers.
/// </summary>
internal static class V
{
	/// <summary>
	/// The screen point of a world position; a depth of zero or more replaces the point's depth.
	/// </summary>
	internal static Vector3 WorldToScreen(Camera camera, Vector3 position, int depth)
	{
		Vector3 point = camera.WorldToScreenPoint(position);
		if (depth >= 0)
		{
			point.z = depth;
		}
		return point;
	}
}
