/// <summary>
/// A MonoBehaviour with only a Start hook, which Unity calls once before the first frame.
/// </summary>
public class AIUnitAwake : UnityEngine.MonoBehaviour
{
	private void Start() { }
}
