/*
 * Keeps scene-wide registries of tiles, unlockable tiles, units, monuments and nuggets in static
 * slot lists. It also drives the level's per-frame work, the selling of nuggets, coin spending,
 * and reading and writing the save file. Awake counts the scene's tiles, units and monuments and
 * fills each list with nulls, so Register methods can write straight into a slot; those methods
 * need Awake to have run first. Play starts FindFragments, which visits each tile slot over
 * successive frames and then sets isReady; only then does Update tick tiles and units. Selling
 * asks the player for values and uses MainUI for popups and the coin counter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public class Level : MonoBehaviour
{
	internal static float nuggetRadius { get; private set; }

	internal static bool processFragments { get; private set; }

	internal bool isReady { get; private set; }

	private void Awake()
	{
		Main.cLevel = this;
		// Counts include inactive objects, so a slot exists for every tile, unit and monument in
		// the scene, even one that is not active yet.
		Level.tileCount = UnityEngine.Object.FindObjectsOfType<MapTile>(true).Length;
		Level.unitCount = UnityEngine.Object.FindObjectsOfType<UnitController>(true).Length;
		Level.monumentCount = UnityEngine.Object.FindObjectsOfType<MonumentZone>(true).Length;
		Level.nuggets = new List<Nugget>();
		Level.tiles = new List<MapTile>(Level.tileCount);
		Level.unlockable = new List<UnlockableTile>(Level.tileCount);
		Level.units = new List<UnitController>(Level.unitCount);
		Level.monuments = new List<MonumentZone>(Level.monumentCount);
		// Pre-filling with nulls gives each list tileCount, unitCount or monumentCount indexable
		// slots; capacity alone would leave Count at zero, and every slot write would throw.
		for(int i = 0;i < Level.tileCount;i++)
		{
			Level.tiles.Add(null);
			Level.unlockable.Add(null);
		}
		for(int j = 0;j < Level.unitCount;j++)
		{
			Level.units.Add(null);
		}
		for(int k = 0;k < Level.monumentCount;k++)
		{
			Level.monuments.Add(null);
		}
		// fragmentList starts with room for 256 entries; Update turns processFragments off once it
		// holds more than 128.
		this.fragmentList = new List<Level.Fragment>(0x100);
		this.earnedCoins = 0;
		Level.currentVendor = null;
		this.camera = Camera.main;
		this.camTrans = this.camera.transform;
		// Half the x extent is a quarter of the prefab collider's full bounds width; e.g. a width
		// of 2 gives an extent of 1 and a radius of 0.5.
		Level.nuggetRadius = this.nuggetPrefab.GetComponent<Nugget>().collider.bounds.extents.x * 0.5f;
	}

	private void Update()
	{
		if (!this.isReady)
		{
			return;
		}
		// Each tile gets the player's current position every frame; empty slots are skipped.
		for (int i = 0; i < Level.tileCount; i++)
		{
			MapTile mapTile = Level.tiles[i];
			if (mapTile != null)
			{
				mapTile.UpdatePlayerDistance(this.player.transform.position);
			}
		}
		for (int j = 0; j < Level.unitCount; j++)
		{
			if (Level.units[j] != null)
			{
				Level.units[j].Move(Time.deltaTime, null);
			}
		}
		// Recomputed every frame: with 129 fragments pending it turns false, and it turns true
		// again once the count falls to 128 or below.
		Level.processFragments = (this.fragmentList.Count <= 128);
	}

	private void FixedUpdate()
	{
		// Only attached fragments age, and inside FixedUpdate Time.deltaTime gives the fixed step.
		// The i-- after RemoveAt keeps the loop from skipping the element that slides into the
		// freed index.
		for (int i = 0; i < this.fragmentList.Count; i++)
		{
			Level.Fragment fragment = this.fragmentList[i];
			if (fragment.attached)
			{
				fragment.time += Time.deltaTime;
				if (fragment.time >= this.fragmentLifetime)
				{
					UnityEngine.Object.Destroy(fragment.root);
					this.fragmentList.RemoveAt(i--);
				}
			}
		}
	}

	internal void Play()
	{
		base.StartCoroutine(this.FindFragments());
		// Set at once, so fragments are processed while FindFragments is still running.
		Level.processFragments = true;
	}

	/// <summary>
	/// Finds one tile per frame to spread the cost, then marks the level ready. A slot that holds
	/// no tile, such as one still for sale, is skipped.
	/// </summary>
	private IEnumerator FindFragments()
	{
		for (int i = 0; i < Level.tileCount; i++)
		{
			if (Level.tiles[i] != null)
			{
				Level.tiles[i].Find();
			}
			// The yield also happens for empty slots, so the scan always takes tileCount frames
			// before isReady turns true.
			yield return null;
		}
		this.isReady = true;
		MainUI.current.StartLevel(this.player.state.level);
	}

	internal Nugget CreateNugget(Vector3 pos)
	{
		// Nuggets are parented under runtimeObjects, so pos is local to that transform. nuggetId
		// belongs to this Level instance and numbers nuggets from 0 upward.
		Nugget nugget = UnityEngine.Object.Instantiate<GameObject>(this.nuggetPrefab, this.runtimeObjects).GetComponent<Nugget>();
		nugget.id = this.nuggetId++;
		nugget.transform.localPosition = pos;
		return nugget;
	}

	internal void SellVitalNuggets(int nuggets, int value)
	{
		// Spends nuggets times value in one call, clamped at zero by SpendCoins, then shows one
		// popup per nugget; e.g. 3 nuggets of value 5 deduct 15 and show three popups of 5.
		if (nuggets == 0)
		{
			return;
		}
		this.SpendCoins(nuggets * value);
		for (int i = 0; i < nuggets; i++)
		{
			MainUI.current.PopupMessage(V.WorldToScreen(this.camera, Vector3.zero, -1), string.Format("<color=#f7d233>{0}</color>", value), Color.white);
		}
	}

	internal void SellNuggets(List<Nugget> nuggets, Vector3 position, Vector3 point, bool effects)
	{
		if (nuggets.Count == 0)
		{
			return;
		}
		// The base direction is point flattened onto the horizontal plane. awayRotation faces the
		// opposite way with its up toward position minus point, while towardRotation keeps the
		// flat direction and uses position's direction as up.
		Vector3 facing = point;
		facing.y = 0f;
		Quaternion rotation = Quaternion.LookRotation(facing);
		Quaternion awayRotation = Quaternion.LookRotation(-facing, (position - point).normalized);
		Quaternion towardRotation = Quaternion.LookRotation(facing, position.normalized);
		int collectedCount = 0;
		int vitality = 0;
		for (int i = 0; i < nuggets.Count; i++)
		{
			Nugget nugget = nuggets[i];
			// A positive sell value means the nugget is sold for coins instead of collected.
			float sellValue = this.player.SellValue(nugget.value);
			if (sellValue > 0f)
			{
				if (effects)
				{
					nugget.Vanish(position, 0f);
				}
				else
				{
					UnityEngine.Object.Destroy(nugget.gameObject);
				}
				// A value of 10 or more gets the x10 suffix and gold, exactly 5 gets x5 and grey,
				// and anything else gets no suffix and cyan.
				string suffix = (sellValue >= 10f) ? "x10" : ((sellValue == 5f) ? "x5" : "");
				Color popupColor = (sellValue >= 10f) ? new Color(1f, 0.84f, 0f) : ((sellValue == 5f) ? new Color(0.71f, 0.71f, 0.71f) : Color.cyan);
				MainUI.current.PopupMessage(V.WorldToScreen(this.camera, Vector3.zero, -1), string.Format("<color=#ffff00>+{0}</color> {1}", sellValue, suffix), popupColor);
				// earnedCoins is Level's own tally, written out by SaveToFile; the int cast drops
				// any fraction of the sum, so 3 plus 2.5 stores 5.
				this.earnedCoins = (int)(this.earnedCoins + sellValue);
			}
			else
			{
				// collectedCount counts only the collected nuggets and staggers their collect and
				// particle timing by their order.
				nugget.Collect(position, collectedCount, true);
				if (effects)
				{
					if (nugget.value == 0)
					{
						Quaternion burstRotation;
						// For zero-value nuggets the burst is aimed by awayRotation half the time,
						// and by towardRotation otherwise.
						if (UnityEngine.Random.value < 0.5f)
						{
							burstRotation = awayRotation;
						}
						else
						{
							burstRotation = towardRotation;
						}
						Particle.Emit(15, Particle.SuperNugget, nugget.transform, new ParticleSettings
						{
							lifetime = 0.5f,
							baseSpeed = 18f,
							randomSpeed = 15f,
							rotation = burstRotation,
							randomSpread = 20f,
							pivotRadius = 0.35f,
							springiness = 2f,
							inheritCenterForce = 0.35f,
							textureOffset = new Vector2(UnityEngine.Random.Range(0f, 0.75f), UnityEngine.Random.Range(0f, 0.75f)),
							gravity = new Vector3(0f, -23f, 0f),
							textureScroll = new Vector2(0.25f, 0f),
							inheritVelocity = this.player.frameDelta,
							randomRotation = 90f,
							yRotationOnly = true,
							objectScale = 0.2f,
							randomScale = 0.2f,
							align = true,
							alignOffset = 90f,
							scaleX = 2f,
							layer = this.playerTile
						}, Particle.MoveToRandomEase(new Vector3(0f, 0.25f, 0.25f), 0.2f, 0.7f, position, 0.25f, collectedCount, Particle.Ease.EaseOutSine));
					}
					else
					{
						string message = string.Format("<color=#ffff00>+{0}</color>", nugget.value);
						// Value 1 shows a green popup and any other non-zero value an orange one;
						// this burst is aimed by the flat rotation with added random spin.
						Color messageColor = (nugget.value == 1) ? new Color(0.68f, 1f, 0.18f) : new Color(1f, 0.65f, 0f);
						MainUI.current.PopupMessage(V.WorldToScreen(this.camera, Vector3.zero, -1), message, messageColor);
						Particle.Emit(15, Particle.SuperNugget, nugget.transform, new ParticleSettings
						{
							lifetime = 0.5f,
							baseSpeed = 18f,
							randomSpeed = 15f,
							rotation = rotation,
							randomSpread = 20f,
							randomSpin = 180f,
							pivotRadius = 0.35f,
							springiness = 2f,
							inheritCenterForce = 0.35f,
							textureOffset = new Vector2(UnityEngine.Random.Range(0f, 0.75f), UnityEngine.Random.Range(0f, 0.75f)),
							gravity = new Vector3(0f, -23f, 0f),
							textureScroll = new Vector2(0.25f, 0f),
							inheritVelocity = this.player.frameDelta,
							randomRotation = 90f,
							yRotationOnly = true,
							objectScale = 0.2f,
							randomScale = 0.2f,
							align = true,
							alignOffset = 90f,
							scaleX = 2f,
							layer = this.playerTile
						}, Particle.MoveToRandomEase(new Vector3(0f, 0.25f, 0.25f), 0.2f, 0.7f, position, 0.25f, collectedCount, Particle.Ease.EaseOutSine));
					}
				}
				collectedCount++;
			}
			// Sums the value of every nugget, sold or collected; the player receives the total in
			// one IncreaseVitality call after the loop.
			vitality += nugget.value;
		}
		this.player.IncreaseVitality(vitality);
	}

	internal int SpendCoins(int amount)
	{
		// Returns the amount actually taken: with 10 coins and an amount of 15, the balance
		// becomes 0 and 10 is returned. A negative amount raises the balance.
		int coins = this.player.state.coins;
		this.player.state.coins = Mathf.Max(0, this.player.state.coins - amount);
		MainUI.current.UpdateCoins(coins, this.player.state.coins);
		return coins - this.player.state.coins;
	}

	internal void ProcessFragments(Transform tile, Color color, List<Nugget> nuggets)
	{
		// The slot is the sibling index of the tile transform's parent, the same index
		// RegisterTile stores tiles under.
		Level.tiles[tile.parent.GetSiblingIndex()].Process(color, nuggets, tile, this.playerTile);
	}

	internal static MapTile FindTile(int id)
	{
		// Regular tiles are searched before unlockable ones, so if both lists hold a match the
		// regular tile wins. An unlockable entry matches only when it is a MapTile, and null is
		// returned when nothing matches.
		for (int i = 0; i < Level.tileCount; i++)
		{
			MapTile mapTile = Level.tiles[i];
			if (mapTile != null && mapTile.id == id)
			{
				return mapTile;
			}
		}
		for (int j = 0; j < Level.tileCount; j++)
		{
			MapTile unlockableTile = Level.unlockable[j] as MapTile;
			if (unlockableTile != null && unlockableTile.id == id)
			{
				return unlockableTile;
			}
		}
		return null;
	}

	internal static MonumentZone FindMonument(int id)
	{
		// Linear scan over the slots; returns null when no registered monument has this id.
		for (int i = 0; i < Level.monumentCount; i++)
		{
			MonumentZone monumentZone = Level.monuments[i];
			if (monumentZone != null && monumentZone.id == id)
			{
				return monumentZone;
			}
		}
		return null;
	}

	internal static UnitController FindUnit(int id)
	{
		// Same linear scan as FindMonument, over the unit slots.
		for (int i = 0; i < Level.unitCount; i++)
		{
			UnitController unitController = Level.units[i];
			if (unitController != null && unitController.id == id)
			{
				return unitController;
			}
		}
		return null;
	}

	internal static string FragmentName()
	{
		// The counter makes every call give a new name.
		Level.fragmentId++;
		DateTime now = DateTime.Now;
		// The month is not zero-padded. fragmentId is static and Awake never resets it, so
		// numbering continues across levels within one run.
		return now.Year.ToString() + "-" + now.Month.ToString() + "-" + Level.fragmentId.ToString() + ".fl";
	}

	internal static void RegisterNugget(Nugget nugget)
	{
		// Registration only adds the nugget to the global list and leaves the tile's nuggetList
		// alone, though UnregisterNugget removes it from both.
		nugget.registered = true;
		Level.nuggets.Add(nugget);
	}

	internal static void UnregisterNugget(Nugget nugget)
	{
		Level.nuggets.Remove(nugget);
		nugget.registered = false;
		// The nugget's tile must be set before this call, or the removal throws.
		nugget.tile.nuggetList.Remove(nugget);
	}

	internal static void RegisterTile(MapTile tile)
	{
		// A tile's slot and id are the sibling index of its parent transform, which must be below
		// tileCount. A second tile with the same index logs an error but still replaces the first.
		int siblingIndex = tile.transform.parent.GetSiblingIndex();
		if (Level.tiles[siblingIndex] != null)
		{
			Debug.LogError(string.Format("Tile {0} got overwritten!", siblingIndex));
		}
		Level.tiles[siblingIndex] = tile;
		tile.id = siblingIndex;
	}

	internal static void UnregisterTile(MapTile tile)
	{
		// Unlockable tiles are cleared from the unlockable list by the unlockableId they were
		// registered under.
		if (!tile.IsUnlockable())
		{
			Level.tiles[tile.id] = null;
			return;
		}
		Level.unlockable[tile.unlockableId] = null;
	}

	internal static void RegisterUnlockableTile(UnlockableTile tile)
	{
		// The slot is unlockableId, which must be below tileCount because the list was sized by
		// it; an occupied slot is replaced without any log.
		Level.unlockable[tile.unlockableId] = tile;
	}

	internal static void UnregisterUnlockableTile(UnlockableTile tile)
	{
		Level.unlockable[tile.unlockableId] = null;
	}

	internal static void RegisterMonument(MonumentZone monument)
	{
		// Unlike tiles, monuments use their own sibling index, not their parent's.
		int siblingIndex = monument.transform.GetSiblingIndex();
		if (Level.monuments[siblingIndex] != null)
		{
			Debug.LogError(string.Format("Monument {0} got overwritten!", siblingIndex));
		}
		Level.monuments[siblingIndex] = monument;
		monument.id = siblingIndex;
	}

	internal static void UnregisterMonument(MonumentZone monument)
	{
		Level.monuments[monument.id] = null;
	}

	internal static void RegisterUnit(UnitController unit)
	{
		// Units keep an id set elsewhere, which must be below unitCount; an overwrite is logged
		// and then replaced.
		int id = unit.id;
		if (Level.units[id] != null)
		{
			Debug.LogError("Unit " + id + " got overwritten!");
		}
		Level.units[id] = unit;
	}

	internal static void UnregisterUnit(UnitController unit)
	{
		Level.units[unit.id] = null;
	}

	internal void InitializeWithoutFile()
	{
		// Shared save data is reset before the player takes its defaults.
		SaveLoad.ResetData();
		this.player.ResetToDefaults();
	}

	public void SetMineDepth()
	{
		// Each call deepens the mine by one rather than setting a value.
		this.player.mineDepth++;
		Debug.Log("Mine Depth: " + this.player.mineDepth);
	}

	internal void LoadFromFile(BinaryFormatter bf, FileStream file)
	{
		// The binder accepts only DataFile, so a save naming any other type throws
		// SerializationException instead of being built.
		bf.Binder = new Level.DataFileBinder();
		SaveLoad.gameData = (Level.DataFile)bf.Deserialize(file);
		// A levelIndex above 0 marks the load as a save and sets isReady at once, so Update starts
		// ticking tiles and units without waiting for FindFragments; a value of 0 leaves both
		// false.
		SaveLoad.save = (this.isReady = (SaveLoad.gameData.levelIndex > 0));
		this.player.ResetToSave();
	}

	internal void SaveToFile(BinaryFormatter bf, FileStream file)
	{
		Level.DataFile dataFile = new Level.DataFile();
		dataFile.playerLevel = this.player.state.level;
		// levelIndex is 1 only while SaveLoad.load is set, and it decides whether the next
		// LoadFromFile treats the file as a save.
		dataFile.levelIndex = ((!SaveLoad.load) ? 0 : 1);
		dataFile.nuggetCount = this.player.state.nuggets;
		dataFile.earnedCoins = this.earnedCoins;
		dataFile.playerTile = this.playerTile;
		bf.Serialize(file, dataFile);
	}

	[Header("Level - Settings")]
	[SerializeField]
	private float fragmentExplosionForce;

	[SerializeField]
	private float fragmentLifetime;

	[SerializeField]
	private float explosionRadius;

	private const float vanishDelay = 0.001f;

	[Header("Level - Transforms")]
	[SerializeField]
	internal Transform runtimeObjects;

	[Header("Level - Objects")]
	[SerializeField]
	internal GameObject nuggetPrefab;

	[SerializeField]
	internal PlayerController player;

	internal static VendorWindow currentVendor;

	internal MainUI mainUI
	{
		get
		{
			return MainUI.current;
		}
	}

	/// <summary>
	/// The weights by which MainUI's ItemLocList items are picked for a dropped nugget.
	/// </summary>
	internal static float[] itemRarities = new float[] { 1f };

	internal int earnedCoins;

	/// <summary>
	/// Used as the particle layer for collected nuggets and stored in the save file.
	/// </summary>
	internal int playerTile;

	private int nuggetId;

	private Transform fragments;

	private List<Level.Fragment> fragmentList;

	private Camera camera;

	private Transform camTrans;

	private static int fragmentId;

	/// <summary>
	/// Slot lists indexed by id, with null in empty slots; Awake sizes them to the scene counts.
	/// </summary>
	private static List<MapTile> tiles;

	private static List<UnlockableTile> unlockable;

	private static List<Nugget> nuggets;

	private static List<UnitController> units;

	private static List<MonumentZone> monuments;

	private static int tileCount;

	private static int unitCount;

	private static int monumentCount;

	[Serializable]
	internal class DataFile
	{
		/// <summary>
		/// A value above 0 makes LoadFromFile mark the level ready on load.
		/// </summary>
		internal int levelIndex;

		internal int playerLevel;

		internal int nuggetCount;

		internal int earnedCoins;

		internal int playerTile;
	}

	private class Fragment
	{
		internal GameObject root;

		/// <summary>
		/// Seconds aged by FixedUpdate, only while attached is true.
		/// </summary>
		internal float time;

		internal bool attached;
	}

	private sealed class DataFileBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			// Only the full type name is compared; the assembly name is ignored.
			if (typeName == typeof(Level.DataFile).FullName)
			{
				return typeof(Level.DataFile);
			}
			throw new SerializationException("Unexpected type in save file: " + typeName);
		}
	}
}
