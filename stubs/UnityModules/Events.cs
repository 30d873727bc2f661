// Stand-in for UnityEngine.Events (engine core module, not here): only UnityAction, so that the scripts' `using` resolves.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
