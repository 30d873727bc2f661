using System;
using UnityEngine;

/// <summary>
/// An item a nugget can turn into, with its picture.
/// </summary>
[Serializable]
public class ItemLoc
{
	[SerializeField]
	internal Sprite img;
}
