/// <summary>
/// An AI-controlled UnitController that keeps Inspector-set routes for entering, mining and
/// selling, a nugget cap with per-level load and speed increments, and runtime state for path
/// following, ladder climbing, mining time and a sleeping simulation.
/// </summary>
public class AIUnit : UnitController
{
	private const float turnDistance = 0.25f;
	private const float nuggetsPerMeter = 0.46f;

	[UnityEngine.SerializeField]
	private bool keepDigging; // 0xCC

	[UnityEngine.SerializeField]
	private int maxNuggets; // 0xD0

	[UnityEngine.SerializeField]
	private Way enter; // 0xD4

	[UnityEngine.SerializeField]
	private Way mine; // 0xD8

	[UnityEngine.SerializeField]
	private Way sell; // 0xDC

	[UnityEngine.SerializeField]
	private float speedBoostPerLevel; // 0xE0

	[UnityEngine.SerializeField]
	private int extraNuggetsPerLevel; // 0xE4

	[UnityEngine.SerializeField]
	private UnityEngine.SkinnedMeshRenderer renderer; // 0xE8

	[UnityEngine.SerializeField]
	internal MapTile tile; // 0xEC

	private UnityEngine.Vector3[] path; // 0xF0
	private UnityEngine.Vector3 targetPoint; // 0xF4
	private int points; // 0x100
	private float ladderHeight; // 0x104
	private float ladderTime; // 0x108
	private float mineTime; // 0x10C
	private float simulationTime; // 0x110
	private float simulationStep; // 0x114
	private int simulationPoints; // 0x118
	private bool sleeping; // 0x11C

	internal override void Move(float deltaTime, UnityEngine.Plane[] planes) { }
	internal override void Unlock() { }
	private void CheckLadder() { }
	protected override void StartWorking() { }
	/// <summary>
	/// This override returns false on every call, whatever the unit's current load.
	/// </summary>
	internal override bool CanCollectNugget() { return false; }
	internal override void Upgrade() { }
	internal string Level() { return null; }
	internal int UpgradeMaxLoad() { return 0; }
	internal float UpgradeSpeed() { return 0; }
	/// <summary>
	/// CalcSimulationTime and GoToSleep both take the unit's level as an argument instead of
	/// reading it from a field.
	/// </summary>
	internal void CalcSimulationTime(int level) { }
	internal void GoToSleep(int level) { }
	internal void WakeUp() { }
	private void CollectVirtualNuggets(int ct) { }
	private System.Collections.IEnumerator Land(UnityEngine.Vector3 pos) { return null; }
}
