/// <summary>
/// A pooled item that readies itself as a free slot when it enters the pool.
/// </summary>
internal interface IPoolItemInitialize
{
	void Initialize();
}
