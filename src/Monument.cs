/*
 * MonumentZone registers itself with Level whenever it is enabled and unregisters when disabled,
 * and can show or hide its canvas. Nugget takes its tile, layer, id and value in Initialize.
 * Collect marks a nugget collected and, when asked, schedules its vanish with a delay that grows
 * with its order. Vanish runs a coroutine that glides the nugget to a point, holds it there, then
 * destroys its GameObject. Each class nests a serializable DataFile for BinaryFormatter saves.
 */
using UnityEngine;
using LevelEditor;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public class MonumentZone : UnlockableTile {

    /// <summary>
    /// Reports zero on every read.
    /// </summary>
    internal int missing {
        get {
            return 0;
        }
    }

    private void Awake() {
    }

    private void OnEnable() {
        // Runs on each enable, so a zone that is toggled off and on registers again; OnDisable
        // undoes it, keeping Level's set in step with active zones.
        Level.RegisterMonument(this);
    }

    private void OnDisable() {
        Level.UnregisterMonument(this);
    }

    /// <summary>
    /// Shows the monument's fill progress while the player stands in its drop zone.
    /// </summary>
    internal void ToggleDropzone(bool on) {
        // Switching the canvas GameObject rather than the Canvas component hides or shows its
        // child objects along with it.
        canvas.gameObject.SetActive(on);
    }

    private void Voxelize(Transform shape) {
    }

    private void SliceTriangle(Plane pl, Vector3 p1, Vector3 p2, Vector3 p3, Vector2 u1, Vector2 u2, Vector2 u3, bool up, Slice btm) {
    }

    private Vector3 IntersectionPoint(Plane pl, Vector3 p1, Vector3 p2, out float t) {
        t = default(float);
        return default(Vector3);
    }

    private void MatrixDrawLine(Vector3 p1, Vector3 p2) {
    }

    private void TurnOn(Vector3 point) {
    }

    private void TurnOn(int x, int y, int z) {
    }

    private void VoxelPoint(Vector3 point, out int x, out int y, out int z) {
        x = default(int);
        y = default(int);
        z = default(int);
    }

    internal void Fill(List<Nugget> list) {
    }

    private IEnumerator AnimatedFill(int id, List<Nugget> list) {
        return null;
    }

    internal void AddNugget(Nugget nugget) {
    }

    internal void LoadFromFile(BinaryFormatter bf, FileStream file) {
    }

    internal void SaveToFile(BinaryFormatter bf, FileStream file) {
    }

    [System.Serializable]
    private class DataFile {
        /// <summary>
        /// Plain fields for BinaryFormatter to write and read back.
        /// </summary>
        internal int payed;
        internal int filled;
        internal int layer;
    }

    private const float voxelDiameter = 1.5f;
    private const float dropDelay = 0.01f;

    [SerializeField, Header("Monument Specifics")]
    private MapTile tile;
    [SerializeField]
    internal int id;
    [SerializeField]
    private Transform monument;
    [SerializeField]
    private MeshFilter filledMonument;
    [SerializeField]
    private Canvas canvas;
    [SerializeField]
    private TMPro.TMP_Text progress;
    
    private bool[,,] voxelMatrix;
    private List<Vector3> voxels;
    private int voxelCount;
    private float voxelSize;
    private float centerX;
    private float centerY;
    private float centerZ;
    private float offsetX;
    private float offsetY;
    private float offsetZ;
    private int filled;
    private Vector3 position;

    private List<Nugget> nuggets;
    private Mesh[] sliced;
    private int[] layers;
    private int layer;
    private int layerCount;
}


public class Nugget : MonoBehaviour {

    internal float radius {
        get {
            return default(float);
        }
    }

    /// <summary>
    /// Only this class sets value; Initialize copies it from the tile.
    /// </summary>
    internal int value { get; private set; }

    internal GameObject obj { get; private set; }
    internal Transform trans { get; private set; }
    
    /// <summary>
    /// Stagger between collected nuggets: Collect with order 3 waits 3 × 0.2 = 0.6 s before
    /// gliding.
    /// </summary>
    private const float flashTime = 0.2f;
    private const float colorLoopTime = 0.2f;
    /// <summary>
    /// vanishTime is the glide length; vanishExtraTime is the pause at the target before the object
    /// is destroyed.
    /// </summary>
    private const float vanishTime = 0.25f;
    private const float vanishExtraTime = 0.25f;
    
    [SerializeField]
    private Rigidbody body;
    [SerializeField]
    private Collider trigger;
    [SerializeField]
    internal Collider collider;
    [SerializeField]
    private MeshRenderer renderer;
    [SerializeField]
    private MeshRenderer cashRenderer;

    internal int stackOrder;
    internal int id;
    internal bool registered;
    internal UnityEngine.UI.Image Image { get; set; }
    internal ItemLoc Item { get; set; }
    private Color originalColor;
    
    private Color begin;
    private Color end;
    private float loopTime;
    private Material material;
    private Material cashMaterial;
    private MapLayer layer;
    private UnitController unit;
    internal MapTile tile;
    private int monumentId;
    private int destructableId;
    private bool collectable;
    private bool willBeCollectable;
    private bool collected;

    private void Awake() {
    }

    private void OnEnable() {
    }

    private void OnDisable() {
    }

    private void OnTriggerEnter(Collider other) {
    }

    internal void Flash() {
    }

    /// <summary>
    /// The nugget takes its value from the tile it lies in.
    /// </summary>
    internal void Initialize(MapTile mtile, MapLayer mlayer, int id) {
        // mtile must not be null: tile, layer and destructableId are assigned first, then reading
        // nuggetValue would throw.
        tile = mtile;
        layer = mlayer;
        destructableId = id;
        value = mtile.nuggetValue;
    }

    internal void VirtualCollect(UnitController un, Color color) {
    }

    private void Collected() {
    }

    internal Rigidbody Release(bool loading) {
        return null;
    }

    internal IEnumerator CheckPosition() {
        return null;
    }

    internal void DelayedCollectable() {
    }

    /// <summary>
    /// Waits dly seconds, moves to point over vanishTime, and is destroyed vanishExtraTime later.
    /// </summary>
    internal void Vanish(Vector3 point, float dly) {
        // The coroutine belongs to this MonoBehaviour, so deactivating or destroying the
        // GameObject stops it partway.
        StartCoroutine(VanishTo(point, dly));
    }

    private IEnumerator VanishTo(Vector3 point, float dly) {
        // Before start the fraction is negative and Clamp01 makes it 0, so the nugget stays where
        // it was during the delay. With dly 0.4, at 0.5 s after the call the fraction is 0.1 /
        // 0.25 = 0.4 of the way.
        float start = Time.time + dly;
        // The first step runs inside StartCoroutine, so from is the position at the moment Vanish
        // was called.
        Vector3 from = transform.position;
        while (Time.time < start + vanishTime) {
            transform.position = Vector3.Lerp(from, point, Mathf.Clamp01((Time.time - start) / vanishTime));
            yield return null;
        }
        // The last frame's lerp can fall short of 1, so the nugget is set exactly on point.
        transform.position = point;
        yield return new WaitForSeconds(vanishExtraTime);
        // The UnityEngine.Object qualifier keeps this call apart from the nugget's own
        // parameterless Destroy method.
        UnityEngine.Object.Destroy(gameObject);
    }

    /// <summary>
    /// Collected nuggets are taken to point one after another, order flashTime apart, and vanish
    /// there when vanish is set.
    /// </summary>
    internal void Collect(Vector3 point, float order, bool vanish) {
        // Set even when vanish is false, in which case the nugget is marked but not moved.
        collected = true;
        if (vanish) {
            // order 2 gives a 0.4 s delay, so nuggets reach the point one after another.
            Vanish(point, order * flashTime);
        }
    }

    internal void Destroy() {
    }

    internal Transform Drop(int zid, out float tm, out Vector3 position) {
        tm = default(float);
        position = default(Vector3);
        return null;
    }

    #region Save/Load

    [System.Serializable]
    internal class DataFile {
        internal int tileId;
        internal int unitId;
        internal int monumentId;
        internal int destructableId;
        internal bool currentLayer;
        internal bool collectable;
        internal bool collected;
        internal int value;
        internal float[] position;
    }

    internal void SaveToFile(BinaryFormatter bf, FileStream file) {
    }

    internal void RestoreFromData(DataFile data, Color color) {
    }

    #endregion

    internal void LoopColor(float deltaTime) {
    }
}
