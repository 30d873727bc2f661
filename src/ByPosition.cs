public class ByPosition : System.Collections.Generic.IComparer<UnityEngine.Vector3>
{
	public float xcen; // 0x8
	public float ycen; // 0xC
	public float zcen; // 0x10
	public float ymul; // 0x14
	public float zmul; // 0x18

	/// <summary>
	/// For sorting, this must return zero for equal points and flip sign when arguments swap.
	/// </summary>
	public int Compare(UnityEngine.Vector3 va, UnityEngine.Vector3 vb) { return 0; }
}
