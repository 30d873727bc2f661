using UnityEngine;

/// <summary>
/// pool[i] and cache[i] are parallel: an object and its T component. An inactive object marks a
/// free slot.
/// </summary>
internal class Pool<T>
{

    private GameObject[] pool;
    private T[] cache;

    internal int size { get; private set; }

    /// <summary>
    /// An empty pool that grows by size entries when amended.
    /// </summary>
    internal Pool(int size)
    {
        this.size = size;
        pool = new GameObject[0];
        cache = new T[0];
    }

    /// <summary>
    /// True when no slot is free.
    /// </summary>
    internal bool low => GetAvailable() < 0;

    /// <summary>
    /// Adds an item as a new slot; an IPoolItemInitialize item readies itself as a free one.
    /// </summary>
    internal void Push(T item)
    {
        var len = pool.Length;
        System.Array.Resize(ref pool, len + 1);
        System.Array.Resize(ref cache, len + 1);
        pool[len] = ((Component)(object)item).gameObject;
        cache[len] = item;
        (item as IPoolItemInitialize)?.Initialize();
    }

    /// <summary>
    /// Returns the item of the first free slot, or default when none is free.
    /// </summary>
    internal T Pop()
    {
        int ix = GetAvailable();
        return ix < 0 ? default(T) : cache[ix];
    }

    internal void Clear()
    {
        for (var i = 0; i < pool.Length; i++)
            pool[i].SetActive(false);
    }

    /// <summary>
    /// Returns the first free index, or -1 when every object is active.
    /// </summary>
    internal int GetAvailable()
    {

        for (int i = 0; i < pool.Length; i++)
            if (!pool[i].activeSelf)
                return i;

        return -1;
    }

    internal GameObject GameObject(int ix)
    {
        return pool[ix];
    }

    internal T CachedComponent(int ix)
    {
        return cache[ix];
    }

    /// <summary>
    /// Grows the pool by size entries and copies the old ones over. New objects are placed far
    /// below the scene, named name_index, and deactivated so GetAvailable sees them as free.
    /// </summary>
    internal void Amend(string name, GameObject prefab, Transform poolRoot)
    {

        var len = pool.Length;
        var inc = size;

        var newPool = new GameObject[len + inc];

        System.Array.Copy(pool, 0, newPool, 0, len);

        var newCache = new T[len + inc];

        System.Array.Copy(cache, 0, newCache, 0, len);

        for (int i = 0; i < inc; i++)
        {

            var instance = UnityEngine.Object.Instantiate(prefab, new Vector3(0, -10000, 0), Quaternion.identity, poolRoot);

            instance.name = name + "_" + (i + len);

            newPool[i + len] = instance;

            instance.SetActive(false);

            newCache[i + len] = instance.GetComponent<T>();
        }

        pool = newPool;

        cache = newCache;
    }

    internal int CountActive()
    {

        int active = 0;

        for (int i = 0; i < pool.Length; i++)
            if (pool[i].activeSelf)
                active++;

        return active;
    }
}
