using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000038 RID: 56
public class FailScreen : MonoBehaviour
{
	// Token: 0x040001C5 RID: 453
	public Image bkgd;

	// Token: 0x040001C6 RID: 454
	public GameObject txt;

	// Token: 0x060003CF RID: 975 RVA: 0x00414E28 File Offset: 0x00414E28
	public void Open()
	{
		base.gameObject.SetActive(true);
		// Alpha starts at 0 so the fade always begins from fully transparent, even when the screen
		// is reopened.
		this.bkgd.color = new Color(0f, 0f, 0f, 0f);
		// After a 1.5 s delay, fades the backdrop to 75% black over 1 s.
		DOTween.To(delegate(float value)
		{
			this.bkgd.color = new Color(0f, 0f, 0f, value);
		}, 0f, 0.75f, 1f).SetDelay(1.5f).OnComplete(delegate
		{
			// The text is placed at 60% of the screen height in screen space before it is shown,
			// once the fade has finished.
			this.txt.GetComponent<RectTransform>().position = new Vector3(this.txt.transform.position.x, Screen.height * 0.6f, this.txt.transform.position.z);
			this.txt.SetActive(true);
		});
	}
}
