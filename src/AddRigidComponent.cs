/// <summary>
/// A MonoBehaviour holding one public GameObject reference and no behaviour of its own.
/// </summary>
public class AddRigidComponent : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject targetObject; // 0xC
	
}
