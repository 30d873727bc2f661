using DG.Tweening;
using UnityEngine;

// Token: 0x0200003A RID: 58
public class GameOver : MonoBehaviour
{
	// Token: 0x040001C7 RID: 455
	public GameObject btn;

	// Token: 0x060003D2 RID: 978 RVA: 0x0041515C File Offset: 0x0041515C
	public void Open()
	{
		base.gameObject.SetActive(true);
		this.Pulse();
	}

	// Token: 0x060003D3 RID: 979 RVA: 0x00415330 File Offset: 0x00415330
	public void Close()
	{
	}

	// Token: 0x060003D4 RID: 980 RVA: 0x0041519C File Offset: 0x0041519C
	public void Pulse()
	{
		// Scale is reset first so a repeated call doesn't pulse from an already enlarged size.
		this.btn.transform.localScale = Vector3.one;
		// Loops forever between 1.0 and 1.1 scale, 0.75 s each way, until KillPulse stops it.
		this.btn.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.75f).SetEase(Ease.InOutQuad).SetLoops(-1, LoopType.Yoyo);
	}

	// Token: 0x060003D5 RID: 981 RVA: 0x00415370 File Offset: 0x00415370
	public void KillPulse()
	{
		// Scale is reset before the tween is killed so the button doesn't stay stuck mid-pulse.
		this.btn.transform.localScale = Vector3.one;
		this.btn.transform.DOKill();
	}
}
