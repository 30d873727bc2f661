/// <summary>
/// A MonoBehaviour holding settings for damaging a RayFire rigid: the target, the amount, and a
/// point and radius.
/// </summary>
public class ApplyDamageScript : UnityEngine.MonoBehaviour
{
	public RayFire.RayfireRigid rigid;     // 0xC
	public float damageValue;              // 0x10
	public UnityEngine.Transform damagePoint; // 0x14
	public float damageRadius;             // 0x18
}
