using UnityEngine;

/// <summary>
/// The window of a vendor the player is at.
/// </summary>
public class VendorWindow : MonoBehaviour
{
}
