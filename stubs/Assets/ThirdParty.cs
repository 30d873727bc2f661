// Stand-in for bought or third-party assets the scripts only import or reference (Cinemachine, Cdm, DTT, RayFire): declarations only.
namespace Cinemachine
{
    public class CinemachineVirtualCamera : UnityEngine.MonoBehaviour { }
}

namespace Cdm
{
    public static class CdmNamespace { }
}

namespace DTT.MinigameFramework
{
    public static class MinigameFrameworkNamespace { }
}

namespace DTT.AnimationBehaviours
{
    public static class AnimationBehavioursNamespace { }
}

namespace RayFire
{
    /// <summary>Declaration of RayFire's destructible rigid body; nothing breaks.</summary>
    public class RayfireRigid : UnityEngine.MonoBehaviour { }
}
