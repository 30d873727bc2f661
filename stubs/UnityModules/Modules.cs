// Stand-in for Unity modules and packages the scripts only import with `using` (AI, Rendering, SceneManagement, Localization): declarations, nothing runs.
namespace UnityEngine.AI
{
    /// <summary>Declaration of the navigation agent; nothing of it is called.</summary>
    public class NavMeshAgent : Behaviour { }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Declarations only: nothing of scenes is called.</summary>
    public struct Scene { }
    public static class SceneManager { }
}

namespace UnityEngine.Localization
{
    /// <summary>Declaration of a localized string reference; nothing of it is called.</summary>
    [System.Serializable]
    public class LocalizedString { }
}
