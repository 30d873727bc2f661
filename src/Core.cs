using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Token: 0x02000033 RID: 51
public class Core : MonoBehaviour
{
	// Token: 0x040001AC RID: 428
	[SerializeField]
	internal MainUI mainUI;

	// Token: 0x040001AD RID: 429
	[SerializeField]
	internal AudioSource music;

	// Token: 0x040001AE RID: 430
	[SerializeField]
	internal Image musicIcon;

	// Token: 0x040001AF RID: 431
	[SerializeField]
	internal GameObject cameraMover;

	// Token: 0x040001B0 RID: 432
	[SerializeField]
	internal GoogReview goog;

	// Token: 0x040001B1 RID: 433
	[SerializeField]
	internal CamShakeSimple camShake;

	// Token: 0x040001B2 RID: 434
	[SerializeField]
	internal Camera mainCamera;

	// Token: 0x040001B3 RID: 435
	[SerializeField]
	internal TouchDragger touchDragger;

	// Token: 0x040001B4 RID: 436
	[SerializeField]
	internal LevelComplete levelComplete;

	// Token: 0x040001B5 RID: 437
	[SerializeField]
	internal GameOver gameOver;

	// Token: 0x040001B6 RID: 438
	[SerializeField]
	internal FailScreen failScreen;

	// Token: 0x040001B7 RID: 439
	internal SaveData saveData;

	// Token: 0x040001B8 RID: 440
	internal bool isFocused;

	// Token: 0x040001B9 RID: 441
	internal bool isLoaded;

	// Token: 0x060003A9 RID: 937 RVA: 0x00412B10 File Offset: 0x00412B10
	private void Awake()
	{
		// Services are set up before ads, and both run in Awake so they exist before any Start
		// method runs.
		this.InitServices();
		this.SetupAds();
	}

	// Token: 0x060003AA RID: 938 RVA: 0x00412BB4 File Offset: 0x00412BB4
	private void Start()
	{
		this.LoadData();
		this.UpdateCoins();
	}

	// Token: 0x060003AB RID: 939 RVA: 0x0041316C File Offset: 0x0041316C
	private void InitServices()
	{
	}

	// Token: 0x060003AC RID: 940 RVA: 0x00413170 File Offset: 0x00413170
	internal void SetupAds()
	{
	}

	// Token: 0x060003AD RID: 941 RVA: 0x00413174 File Offset: 0x00413174
	internal void LoadCheck()
	{
	}

	// Token: 0x060003AE RID: 942 RVA: 0x00413178 File Offset: 0x00413178
	internal void LoadData()
	{
		DataManager.Init();
		DataManager.Load();
	}

	// Token: 0x060003AF RID: 943 RVA: 0x004131D0 File Offset: 0x004131D0
	internal void LocalizeMisc()
	{
	}

	// Token: 0x060003B0 RID: 944 RVA: 0x004131C4 File Offset: 0x004131C4
	internal void UpdateCoins()
	{
		float coins = this.mainUI.saveData.Coins;
		this.mainUI.UpdateCoins(coins, coins);
	}

	// Token: 0x060003B1 RID: 945 RVA: 0x004131CC File Offset: 0x004131CC
	internal void BeginMenu()
	{
	}

	// Token: 0x060003B2 RID: 946 RVA: 0x004131D4 File Offset: 0x004131D4
	internal void CheckAskRate()
	{
	}

	// Token: 0x060003B3 RID: 947 RVA: 0x00410EE8 File Offset: 0x00410EE8
	internal void ButtonDown(string _type, ButtonCore _ref)
	{
	}

	// Token: 0x060003B4 RID: 948 RVA: 0x00411034 File Offset: 0x00411034
	internal void ButtonUp(string _type, ButtonCore _ref)
	{
	}

	// Token: 0x060003B5 RID: 949 RVA: 0x00411184 File Offset: 0x00411184
	internal void ButtonClick(string _type, ButtonCore _ref)
	{
	}

	// Token: 0x060003B6 RID: 950 RVA: 0x004131DC File Offset: 0x004131DC
	internal void GiveReward(string _type, bool _gotReward)
	{
		// Only the "REWARD" type is handled; any other reward type returns with no effect.
		if (_type != "REWARD")
		{
			return;
		}
		// A closed or skipped ad comes back with _gotReward false and changes nothing; on success
		// the text is localized again and the coin display refreshed.
		if (_gotReward)
		{
			this.LocalizeMisc();
			this.UpdateCoins();
		}
	}

	// Token: 0x060003B7 RID: 951 RVA: 0x00413248 File Offset: 0x00413248
	internal void OnApplicationFocus(bool focus)
	{
	}

	// Token: 0x060003B8 RID: 952 RVA: 0x00413258 File Offset: 0x00413258
	internal void OnApplicationPause(bool pause)
	{
	}

	// Token: 0x060003B9 RID: 953 RVA: 0x00413494 File Offset: 0x00413494
	internal void OnApplicationQuit()
	{
		DataManager.Save();
	}

	// Token: 0x060003BA RID: 954 RVA: 0x0041351C File Offset: 0x0041351C
	internal void CloseProcessing()
	{
	}

	// Token: 0x060003BB RID: 955 RVA: 0x00413520 File Offset: 0x00413520
	internal void RemovedAds()
	{
	}

	// Token: 0x060003BC RID: 956 RVA: 0x004131C8 File Offset: 0x004131C8
	internal void DestroyAds()
	{
	}

	// Token: 0x060003BD RID: 957 RVA: 0x004131D8 File Offset: 0x004131D8
	internal void AskRate()
	{
	}

	// Token: 0x060003BE RID: 958 RVA: 0x00413554 File Offset: 0x00413554
	internal void VibrationLock()
	{
	}

	// Token: 0x060003BF RID: 959 RVA: 0x00413614 File Offset: 0x00413614
	internal void VibrationUnlock()
	{
	}
}
