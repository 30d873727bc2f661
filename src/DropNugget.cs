using System;
using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000035 RID: 53
internal class DropNugget
{
	// Token: 0x040001BD RID: 445
	private bool running;

	// Token: 0x040001BE RID: 446
	private float delay;

	// Token: 0x040001BF RID: 447
	private float time;

	// Token: 0x040001C0 RID: 448
	private Transform trans;

	// Token: 0x040001C1 RID: 449
	private Vector3 p1;

	// Token: 0x040001C2 RID: 450
	private Vector3 p2;

	// Token: 0x040001C3 RID: 451
	private float tm;

	// Token: 0x17000034 RID: 52
	// (get) Token: 0x060003C7 RID: 967 RVA: 0x004144AC File Offset: 0x004144AC
	// (set) Token: 0x060003C8 RID: 968 RVA: 0x004144B4 File Offset: 0x004144B4
	internal Nugget nugget { get; private set; }

	// Starts a drop of the nugget's image under trans, from p1 to p2, delay seconds from now.
	internal DropNugget(Nugget nugget, Transform trans, Vector3 p1, Vector3 p2, float delay)
	{
		this.nugget = nugget;
		this.trans = trans;
		this.p1 = p1;
		this.p2 = p2;
		this.delay = delay;
		this.time = Time.time;
		this.running = true;
	}

	// Token: 0x060003CA RID: 970 RVA: 0x0041456C File Offset: 0x0041456C
	internal bool Update(float deltaTime)
	{
		// Returns true while the drop is pending or in flight and false once it has finished, so
		// the caller can drop finished entries.
		if (!this.running)
		{
			return false;
		}
		// Waits until delay seconds have passed since time before anything appears.
		if (Time.time < this.time + this.delay)
		{
			return true;
		}
		if (this.nugget.Image == null)
		{
			// The image is created once on the first active frame; the random name suffix (0 to
			// 9998) only tells instances apart, and names can still clash.
			this.nugget.Image = UnityEngine.Object.Instantiate<Image>(Main.cLevel.mainUI.ItemImage);
			this.nugget.Image.name = "nuggetImage" + UnityEngine.Random.Range(0, 9999).ToString();
			this.nugget.Image.color = Color.white;
			this.nugget.Image.GetComponent<RectTransform>().SetParent(Main.cLevel.mainUI.screenSpace);
			// tm is first used as a random scale from 0.5 to 1.0, then reset as the flight's phase,
			// which starts from 0.
			this.tm = UnityEngine.Random.Range(0f, 0.5f) + 0.5f;
			this.nugget.Image.transform.localScale = new Vector3(this.tm, this.tm, 0f);
			this.tm = 0f;
			this.nugget.Image.transform.SetParent(this.trans);
			this.nugget.Image.transform.localPosition = new Vector3(this.p1.x, this.p1.y, 0f);
			// The item is picked by weighted rarity, so rarer items drop less often.
			this.nugget.Item = Main.cLevel.mainUI.ItemLocList[OGMath.GetWeightedRandomIndex(Level.itemRarities)];
			this.nugget.Image.sprite = this.nugget.Item.img;
		}
		if (!this.nugget.Image.enabled)
		{
			this.nugget.Image.enabled = true;
		}
		// Progress advances 1.5 per second, so a full flight from phase 0 takes about 0.67 s.
		this.tm += deltaTime * 1.5f;
		float progress = this.tm;
		// progress is clamped to 1 and only used to detect the end, while tm wraps back below 1 to
		// stay in the curve's range.
		if (progress > 1f)
		{
			progress = 1f;
		}
		if (this.tm > 1f)
		{
			this.tm -= 1f;
		}
		// Squaring tm gives a slow start before the Sinerp ease; for example tm 0.5 gives an input
		// of 0.25.
		float eased = Mathfx.Sinerp(0f, 1f, this.tm * this.tm);
		float t = Mathfx.Parabola(eased, 0.5f);
		Vector3 position = Vector3.zero;
		position.x = (this.p2.x - this.p1.x) * eased + this.p1.x;
		position.y = Mathf.LerpUnclamped(this.p1.y, this.p2.y, eased);
		// The parabola peaks at the middle of the flight and dips y by up to 200 * 1.5 units; the
		// flight still starts at p1 and ends at p2.
		position.y = Mathf.Lerp(position.y, position.y - 200f * 1.5f, t);
		this.nugget.Image.transform.localPosition = position;
		// The image is destroyed when the flight ends, and running is cleared so later calls
		// return false at once.
		if (progress >= 1f)
		{
			UnityEngine.Object.Destroy(this.nugget.Image.gameObject);
			this.running = false;
			return false;
		}
		return true;
	}
}
