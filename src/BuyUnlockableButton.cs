/// <summary>
/// Abstract base for buttons that buy an Unlockable. It holds the UI Button, two background images,
/// caption and price labels, and paired enabled and disabled colours for the backgrounds and the
/// text. Each subclass must supply ShowInfo to display its own details.
/// </summary>
public abstract class BuyUnlockableButton : UnityEngine.MonoBehaviour
{
	private const float minTime = 0.2f;

	[UnityEngine.SerializeField]
	private UnityEngine.UI.Button button; // 0xC

	[UnityEngine.SerializeField]
	private UnityEngine.UI.Image buttonBackground; // 0x10

	[UnityEngine.SerializeField]
	private UnityEngine.UI.Image buttonBackground2; // 0x14

	[UnityEngine.SerializeField]
	private TMPro.TMP_Text caption; // 0x18

	[UnityEngine.SerializeField]
	private TMPro.TMP_Text price; // 0x1C

	[UnityEngine.SerializeField]
	private UnityEngine.Color enabledColor; // 0x20

	[UnityEngine.SerializeField]
	private UnityEngine.Color enabledColor2; // 0x30

	[UnityEngine.SerializeField]
	private UnityEngine.Color enabledTextColor; // 0x40

	[UnityEngine.SerializeField]
	private UnityEngine.Color disabledColor; // 0x50

	[UnityEngine.SerializeField]
	private UnityEngine.Color disabledColor2; // 0x60

	[UnityEngine.SerializeField]
	private UnityEngine.Color disabledTextColor; // 0x70

	/// <summary>
	/// This field is protected so subclasses such as BuyUnitButton can read the Unlockable being
	/// bought.
	/// </summary>
	[UnityEngine.SerializeField]
	protected Unlockable unit; // 0x80

	private float time; // 0x84
	private int cost; // 0x88
	private bool buy; // 0x8C

	internal void Enable() { }
	public void Buy() { }
	internal abstract void ShowInfo();
}
