/// <summary>
/// A unit purchase button that adds level, load and speed labels and overrides the ShowInfo display
/// hook.
/// </summary>
public class BuyUnitButton : BuyUnlockableButton
{
	[UnityEngine.SerializeField]
	private TMPro.TMP_Text level; // 0x90

	[UnityEngine.SerializeField]
	private TMPro.TMP_Text load; // 0x94

	[UnityEngine.SerializeField]
	private TMPro.TMP_Text speed; // 0x98

	internal override void ShowInfo() { }
}
