/*
 * Builds a small playable scene in code and then starts it the way a loaded scene would start.
 * Build creates every root object through Root, which deactivates it and records it in roots, so
 * components added while fields are wired do not wake early. Templates sit under a separate
 * inactive holder that is never put in roots, so they stay asleep and only serve to be copied.
 * Activate must follow Build: it enables the roots in creation order and steps the engine one
 * frame. Play then starts the level and waits on its isReady flag.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The small scene the start plays, built the way a scene file would hold it: root objects that
/// wait inactive, prefabs under an inactive holder, and the serialized values set by name.
/// Activate() then wakes the roots in order, as Unity does when the scene loads.
/// </summary>
internal class ExampleScene
{
	internal static ExampleScene Build()
	{
		ExampleScene scene = new ExampleScene();
		scene.prefabs = new GameObject("Prefabs");
		// Kept inactive and out of roots, so Activate never wakes the nugget and pop-up templates;
		// Unity runs no Awake on objects that are inactive in the hierarchy.
		scene.prefabs.SetActive(false);

		GameObject rig = scene.Root("CameraRig");
		scene.cameraFollow = rig.AddComponent<CameraFollow>();
		GameObject camera = ExampleScene.Child(rig, "Main Camera");
		// The MainCamera tag is what Unity's Camera.main looks up.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();

		GameObject nuggetPrefab = ExampleScene.Nugget(scene.prefabs, "Nugget");
		scene.level = scene.Root("Level").AddComponent<Level>();
		scene.level.nuggetPrefab = nuggetPrefab;
		scene.level.runtimeObjects = scene.Root("RuntimeObjects").transform;
		scene.level.Set("fragmentLifetime", 2f);

		GameObject popUp = ExampleScene.Child(scene.prefabs, "PopUp");
		popUp.AddComponent<PopUpMessage>();
		ExampleScene.Child(popUp, "Text").AddComponent<TextMeshProUGUI>();
		GameObject itemImage = new GameObject("ItemImage", typeof(RectTransform));
		itemImage.transform.SetParent(scene.prefabs.transform);
		itemImage.AddComponent<Image>();
		GameObject ui = scene.Root("UI");
		scene.mainUI = ui.AddComponent<MainUI>();
		scene.mainUI.Set("messagePoolSize", 4);
		scene.mainUI.Set("messagePrefab", popUp);
		scene.mainUI.Set("coins", ExampleScene.Child(ui, "Coins").AddComponent<TextMeshProUGUI>());
		GameObject title = ExampleScene.Child(ui, "Title");
		title.AddComponent<TextMeshProUGUI>();
		scene.mainUI.Set("pulseObj", title);
		scene.mainUI.Set("debugNeedle", ExampleScene.Child(ui, "Needle", typeof(RectTransform)).transform);
		scene.mainUI.ItemImage = itemImage.GetComponent<Image>();
		scene.mainUI.screenSpace = ExampleScene.Child(ui, "ScreenSpace", typeof(RectTransform)).transform;
		scene.mainUI.ItemLocList = new ItemLoc[] { new ItemLoc { img = new Sprite() } };
		scene.mainUI.sfx = new MainUI.Sfx { Recruit = new AudioClip() };

		scene.core = scene.Root("Core").AddComponent<Core>();
		scene.core.mainUI = scene.mainUI;

		GameObject player = scene.Root("Player");
		player.tag = "Player";
		player.AddComponent<Rigidbody>();
		player.AddComponent<BoxCollider>();
		player.AddComponent<CompUnit>();
		scene.player = player.AddComponent<PlayerController>();
		scene.player.id = 0;
		scene.player.Set("animator", player.AddComponent<Animator>());
		scene.player.Set("walkSpeed", 5f);
		scene.player.Set("mouseSensitivity", 1f);
		scene.player.Set("maxVitality", 10);
		scene.player.Set("followOffset", new Vector3(0f, 6f, -6f));
		scene.player.Set("pivot", ExampleScene.Child(player, "Pivot").transform);
		scene.player.Set("centerOfAttraction", player.transform);
		scene.level.player = scene.player;

		GameObject map = scene.map = scene.Root("Map");
		// Each tile i sits at x = 10 * i under Map/Tile{i}/MapTile and gets i + 1 nuggets, so tile
		// 0 holds Nugget0 and tile 1 holds Nugget0 and Nugget1.
		scene.tiles = new MapTile[2];
		for (int i = 0; i < scene.tiles.Length; i++)
		{
			GameObject tile = ExampleScene.Child(ExampleScene.Child(map, "Tile" + i), "MapTile");
			tile.transform.position = new Vector3(10f * i, 0f, 0f);
			scene.tiles[i] = tile.AddComponent<MapTile>();
			GameObject nuggets = ExampleScene.Child(tile, "Nuggets");
			for (int j = 0; j <= i; j++)
			{
				ExampleScene.Nugget(nuggets, "Nugget" + j);
			}
			scene.tiles[i].Set("nuggetContainer", nuggets.transform);
		}

		GameObject monument = ExampleScene.Child(scene.Root("Monuments"), "Monument");
		scene.monument = monument.AddComponent<MonumentZone>();
		scene.monument.Set("canvas", ExampleScene.Child(monument, "Canvas").AddComponent<Canvas>());

		scene.worker = scene.Root("Worker").AddComponent<AIUnit>();
		scene.worker.id = 1;
		return scene;
	}

	/// <summary>
	/// Wakes the scene and runs its first frame, as Unity does on load.
	/// </summary>
	internal void Activate()
	{
		// Roots wake in the order Build created them: CameraRig, Level, RuntimeObjects, UI, Core,
		// Player, Map, Monuments, Worker. The single step then runs the first frame.
		foreach (GameObject root in this.roots)
		{
			root.SetActive(true);
		}
		EngineLoop.Step(1);
	}

	/// <summary>
	/// Starts the level and runs frames until it is ready.
	/// </summary>
	internal bool Play()
	{
		this.level.Play();
		// The result is whatever EngineLoop.RunUntil returns for the level's isReady test, with
		// 100 as its bound.
		return EngineLoop.RunUntil(() => this.level.isReady, 100);
	}

	/// <summary>
	/// A root object of the scene, waiting for Activate.
	/// </summary>
	internal GameObject Root(string name)
	{
		GameObject root = new GameObject(name);
		// The object is deactivated before any component is added, so those components wait for
		// Activate instead of waking as they are attached.
		root.SetActive(false);
		this.roots.Add(root);
		return root;
	}

	internal static GameObject Child(GameObject parent, string name, params System.Type[] components)
	{
		GameObject child = new GameObject(name, components);
		// Passing false keeps the child's local position, rotation and scale as they are, instead
		// of preserving its world pose.
		child.transform.SetParent(parent.transform, false);
		return child;
	}

	private static GameObject Nugget(GameObject parent, string name)
	{
		GameObject nugget = ExampleScene.Child(parent, name);
		// Each nugget gets its own new material, using the Standard shader found by name at run
		// time.
		nugget.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard"));
		// The Nugget component is added first. A BoxCollider is then added to the same object and
		// stored in its collider field.
		nugget.AddComponent<Nugget>().collider = nugget.AddComponent<BoxCollider>();
		return nugget;
	}

	/// <summary>
	/// Holds every object made by Root, in creation order, for Activate to walk.
	/// </summary>
	private readonly List<GameObject> roots = new List<GameObject>();

	internal GameObject map;

	internal GameObject prefabs;

	internal Core core;

	internal MainUI mainUI;

	internal CameraFollow cameraFollow;

	internal Level level;

	internal PlayerController player;

	internal MapTile[] tiles;

	internal MonumentZone monument;

	internal AIUnit worker;
}
