// Stand-in for Unity modules and packages the scripts only import with `using` (AI, Rendering, SceneManagement, Localization): declarations, nothing runs.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour { }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}

namespace UnityEngine.Localization
{
    public class LocalizedString { }
}
