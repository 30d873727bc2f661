// Stand-in for bought or third-party assets the scripts only import or reference (Cinemachine, Cdm, DTT, RayFire): declarations only.
namespace Cinemachine
{
    public class CinemachineVirtualCamera : UnityEngine.MonoBehaviour { }
}

namespace Cdm
{
    /// <summary>Nothing of Cdm is called; this type only makes `using Cdm;` resolve.</summary>
    public static class CdmNamespace { }
}

namespace DTT.MinigameFramework
{
    /// <summary>Nothing of the minigame framework is called; this type only makes the `using` resolve.</summary>
    public static class MinigameFrameworkNamespace { }
}

namespace DTT.AnimationBehaviours
{
    /// <summary>Nothing of the animation behaviours is called; this type only makes the `using` resolve.</summary>
    public static class AnimationBehavioursNamespace { }
}

namespace RayFire
{
    /// <summary>Declaration of RayFire's destructible rigid body; nothing breaks.</summary>
    public class RayfireRigid : UnityEngine.MonoBehaviour { }
}
