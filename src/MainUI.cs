/*
 * Provides the single screen UI that game code reaches through MainUI.current: pooled popup
 * messages, an animated coin counter, a title pulse effect and a debug needle. Awake publishes the
 * instance and pre-builds messagePoolSize popups under a new MessagePool object. PopupMessage
 * draws from that pool and skips the message when the pool reports low. StartLevel and Reset clear
 * the pool and stop any pulse.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class MainUI : MonoBehaviour
{
	internal static MainUI current { get; private set; }

	private void Awake()
	{
		MainUI.current = this;
		this.messagePoolRoot = new GameObject("MessagePool");
		this.messagePool = new Pool<PopUpMessage>(this.messagePoolSize);
		for (int i = 0; i < this.messagePoolSize; i++)
		{
			// All popups are instantiated here under messagePoolRoot, so messagePoolSize must be
			// set in the inspector.
			this.messagePool.Push(UnityEngine.Object.Instantiate<GameObject>(this.messagePrefab, this.messagePoolRoot.transform).GetComponent<PopUpMessage>());
		}
		this.debugNeedle.gameObject.SetActive(false);
	}

	internal void StartLevel(int level)
	{
		// The level number is not used; starting a level only resets the UI.
		MainUI.current.Reset();
	}

	internal void Reset()
	{
		this.messagePool.Clear();
		this.KillPulse();
	}

	internal void UpdateCoins(float oc, float nc)
	{
		float duration = 0.75f;
		// Slot 0 is cleared before the new tween is added, so a change mid-animation restarts from
		// oc. The shown value is floored, so 17.5 displays as 17.
		this.coins.gameObject.GetOrAddComponent<TweenHelper>().Remove(0).Add(0, delegate(float t)
		{
			this.coins.SetText(Mathf.Floor(Mathf.Lerp(oc, nc, TweenHelper.GetCurveEvaluation(curve.easeInOutSine, t))).ToString());
		}, duration, TweenHelper.Type.Manual, null, false).UniqueName(0, "CoinAnimScalea");
	}

	internal void PopupMessage(Vector3 pos, string txt, Color color)
	{
		// When the pool is low, the message is dropped rather than shown.
		if (!this.messagePool.low)
		{
			this.messagePool.Pop().SetValue(new Vector2(pos.x, pos.y), txt, color);
		}
	}

	internal void Pulse()
	{
		// The previous pulse is stopped and hidden first, then the new one is shown and plays
		// after a 0.15 second delay.
		this.KillPulse();
		this.pulseObj.gameObject.SetActive(true);
		this.pulseObj.OnMesh().Colors(color.white, new color(32, 0).toFloat).Ease(30f, curve.easeInExpo, new color(100, 0, 127)).Ease(127, curve.easeOutExpo, color.white).UniqueName(0, "TitlePulseColor").LoopNone(1, 2).Delay(0.15f).Play();
	}

	internal void KillPulse()
	{
		// Tween slots 0 and 1 are both killed before the object is hidden.
		this.pulseObj.gameObject.GetOrAddComponent<TweenHelper>().Kill(0).Kill(1);
		this.pulseObj.SetActive(false);
	}

	internal void DebugNeedleAngle(float ang)
	{
		this.debugNeedle.gameObject.SetActive(true);
		// ang is in degrees around the forward axis; calling this also makes the needle visible.
		this.debugNeedle.localRotation = Quaternion.AngleAxis(ang, Vector3.forward);
	}

	[SerializeField]
	[Header("MainUI - Settings")]
	private int messagePoolSize;

	private const float updateTime = 1f;

	[Header("MainUI - GameObjects")]
	[SerializeField]
	private GameObject pulseObj;

	[SerializeField]
	private TMP_Text coins;

	[SerializeField]
	private RectTransform debugNeedle;

	[SerializeField]
	[Header("MainUI - Prefabs")]
	private GameObject messagePrefab;

	private GameObject messagePoolRoot;

	private Pool<PopUpMessage> messagePool;

	internal SaveData saveData
	{
		get
		{
			// Reads through to the shared UserData instance; nothing is stored here.
			return SurvivalBear.UI.UserData.Instance;
		}
	}

	[SerializeField]
	[Header("MainUI - Items")]
	internal Image ItemImage;

	[SerializeField]
	internal Transform screenSpace;

	[SerializeField]
	internal ItemLoc[] ItemLocList;

	[SerializeField]
	internal MainUI.Sfx sfx;

	[Serializable]
	internal class Sfx
	{
		[SerializeField]
		internal AudioClip Recruit;
	}
}
