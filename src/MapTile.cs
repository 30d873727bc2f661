/*
 * Tracks a map tile's nuggets and its registration with Level, building on UnlockableTile.
 * OnEnable registers the tile through one of two Level calls depending on IsUnlockable, and
 * OnDisable removes it with one call either way. nuggetList is the shared state: Find rebuilds it
 * from the nugget container's children, and Process appends nuggets handed over from a dug piece.
 * Both point each nugget's tile field back at this tile. UpdatePlayerDistance refreshes
 * playerDistance from a position passed in.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public class MapTile : UnlockableTile {
	internal const float         layerDistance = 0.3f;
	private const  float         moveTime      = 0.0f;
	internal const float         vanishTime    = 0.2f;
	[Header("Pit Profile")]
	[SerializeField] private MineshaftSO pitProfile;
	
	[SerializeField] internal int    id;
	[SerializeField] internal int    nuggetValue = 10;
	/// <summary>
	/// nuggetColor and digColor default to half of the base tone that evenColor takes at 95%. For
	/// the red channel, 0.8 × 0.5 gives 0.4 here, against 0.8 × 0.95 = 0.76 for evenColor.
	/// </summary>
	[SerializeField] internal Color  nuggetColor = new Color(.8f  * 0.5f,  0.5196078f * 0.5f,   0.3411765f * 0.5f);
	[SerializeField] internal Color  digColor    = new Color(.8f  * 0.5f,  0.5196078f * 0.5f,   0.3411765f * 0.5f);
	[SerializeField]          private Color  evenColor   = new Color(.8f  * 0.95f, 0.5196078f * 0.95f,  0.3411765f * 0.95f);
	/// <summary>
	/// oddColor starts from a slightly darker base than evenColor and gets the same 0.95 factor.
	/// Its red channel is 0.75 × 0.95 = 0.7125, against 0.76.
	/// </summary>
	[SerializeField]          private Color  oddColor    = new Color(.75f * 0.95f, 0.482353f * 0.95f,   0.3176471f * 0.95f);
	[SerializeField]          private Color  greyColor   = new Color(.5f  * 0.95f, 0.3215686f * 0.95f,  0.2156863f * 0.95f);
	[SerializeField]          private Color  surfaceColor = new Color(.8862745f, 0.6313726f * 0.95f, 0.3921569f * 0.95f);
	[SerializeField]          private Color  topLayerColor = new Color(0.9137255f, 0.8666667f, 0.6235294f);

	[Header("Meshes")]
	[SerializeField]          private MeshFilter        pit;
	[SerializeField]          private MeshFilter        backWall;
	[SerializeField]          private MeshFilter        ladderFilter;
	[SerializeField]          private Transform         backWallTop;
	[SerializeField]          private MapLayer          surface;
	[SerializeField]          private Transform         layerRoot;
	[SerializeField]          private GameObject        borderline;
	[SerializeField]          private Ladder            ladder;
	[SerializeField] internal GameObject        ladderObj;
	[SerializeField]          private Transform         nuggetContainer;
	[SerializeField]          private Transform         depthSign;
	[SerializeField]          private Canvas            depthcanvas;
	[SerializeField]          private TMP_Text          depthValue;
	[SerializeField]          private Canvas            infoCanvas;
	[SerializeField]          private TMP_Text          infoPrice;
	[SerializeField]          private MeshRenderer[]    colorables;
	[SerializeField]          private Image[]           colorablesUI;
	[SerializeField]          private MeshRenderer[]    surfaces;
	[SerializeField]          private MeshRenderer[]    layerWalls;
	[SerializeField]          private Way[]             aiWays;
	
	[Header("Environment")]
	[SerializeField]          private GameObject environment;
	[SerializeField]          private GameObject                                  layerPrefab;
	
	internal int              layerCount  { get; private set; }
	private  MapLayer              currentLayer;
	private  MapLayer              previousLayer;
	internal Transform ladderDetector => null;
	internal float     floorLevel     => 0.0f;
	private float     depth;
	internal float    playerDistance { get; private set; }
	/// <summary>
	/// The nuggets the tile holds.
	/// </summary>
	internal List<Nugget> nuggetList = new List<Nugget>();

	private bool                   enableLadder;
	private PitMeshData            pitData;
	private PitMeshData            wallData;
	private LadderMeshData         ladderData;
	private MeshRenderer           wallRenderer;
	private MeshCollider           wallCollider;
	private MeshCollider           pitCollider;
	private float                  containerX;
	private float                  containerZ;
	private List<AIUnit>           units;
	private int                    unitCount;
	private bool                   isPlayerInside;
	private int                         sleepLayer;

	private void Awake() {
	}

	private void ReplaceColorMeshes(MeshRenderer[] list, Color original, Color color) {
	}

	private void CreateRenderData() {
	}

	private void Start() {
	}

	protected void OnEnable() {
		// Unlockable tiles go to a separate Level registration. Whether a tile counts as
		// unlockable is decided when it is enabled, so the choice can differ between enables.
		if (IsUnlockable())
			Level.RegisterUnlockableTile(this);
		else
			Level.RegisterTile(this);
	}

	protected void OnDisable() {
		// Unregistration is the same call for both kinds of tile, so Level must remove the tile
		// from whichever list it was placed in.
		Level.UnregisterTile(this);
	}

	/// <summary>
	/// Finds the nuggets the tile holds in its nugget container.
	/// </summary>
	internal void Find() {
		// Clearing first makes repeated calls rebuild the list instead of adding the same nuggets
		// twice.
		nuggetList.Clear();
		// With no container assigned the list stays empty, and the log reports 0 nuggets.
		// GetComponentsInChildren without arguments skips inactive children and also checks the
		// container itself.
		if (nuggetContainer != null)
			nuggetList.AddRange(nuggetContainer.GetComponentsInChildren<Nugget>());
		// Every found nugget is re-pointed at this tile, including any that an earlier Process
		// call had tagged.
		foreach (Nugget nugget in nuggetList)
			nugget.tile = this;
		Debug.Log("Tile " + id + " found " + nuggetList.Count + " nuggets");
	}

	/// <summary>
	/// Horizontal distance from the tile to the player, as Level hands it on each frame.
	/// </summary>
	internal void UpdatePlayerDistance(Vector3 playerPosition) {
		// The vector runs from the tile's origin to the player.
		Vector3 delta = playerPosition - transform.position;
		// Dropping the vertical part measures ground distance only. A delta of (3, -5, 4) gives 5,
		// and a player straight above or below the tile gives 0.
		delta.y = 0f;
		playerDistance = delta.magnitude;
	}

	/// <summary>
	/// Takes a dug piece's nuggets into this tile, in the colour of the layer they came from.
	/// </summary>
	internal void Process(Color color, List<Nugget> nuggets, Transform piece, int playerTile) {
		foreach (Nugget nugget in nuggets) {
			// Only the first MeshRenderer found on the nugget or its children is tinted. A nugget
			// without one keeps its colour but is still adopted.
			MeshRenderer nuggetRenderer = nugget.GetComponentInChildren<MeshRenderer>();
			if (nuggetRenderer != null)
				nuggetRenderer.material.color = color;
			nugget.tile = this;
			// Nuggets are appended without checking the list, so each nugget should be passed in
			// only once.
			nuggetList.Add(nugget);
		}
	}

	protected override void Unlocked() {
	}

	private void AddLayer(bool nug) {
	}

	internal void LayerCompleted() {
	}

	private void TopVanished() {
	}

	private void BorderlineVanished() {
	}

	internal MapDestructable FindDestructable(int id, bool curr) {
		return null;
	}

	internal bool IsCurrentLayer(MapLayer layer) {
		return false;
	}

	internal void UnitUnlocked(AIUnit unit) {
	}

	internal void Simulate(float deltaTime) {
	}

	internal void SimulationLayerCompleted() {
	}

	internal void GoToSleep() {
	}

	internal void WakeUp(bool relocate) {
	}

	internal void LoadFromFile(BinaryFormatter bf, FileStream file) {
	}

	public void SetMineDepth() {
	}

	internal void SaveToFile(BinaryFormatter bf, FileStream file) {
	}

	[Serializable]
	private class DataFile {
		internal int   layerCount;
		internal int[] removedTiles;
		internal int   payed;
	}
}
