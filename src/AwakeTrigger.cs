/// <summary>
/// A MonoBehaviour tied to one MapTile that reacts when a collider leaves its trigger volume.
/// </summary>
public class AwakeTrigger : UnityEngine.MonoBehaviour
{
	[UnityEngine.SerializeField]
	private MapTile tile; // 0xC

	private UnityEngine.Transform trans; // 0x10

	private void Awake() { }
	private void OnTriggerExit(UnityEngine.Collider other) { }
}
