using UnityEngine;

/// <summary>
/// An edge from p1 to p2 of a slice's top.
/// </summary>
internal class Line
{
	internal Line()
	{
	}

	internal Line(Vector3 p1, Vector3 p2)
	{
		this.p1 = p1;
		this.p2 = p2;
		this.Update();
	}

	/// <summary>
	/// Refreshes the direction after the end points changed.
	/// </summary>
	internal void Update()
	{
		this.direction = this.p2 - this.p1;
	}

	internal Vector3 p1;

	internal Vector3 p2;

	internal Vector3 direction;
}
