// Stand-in for UnityEngine's Animator, AnimatorStateInfo, AudioSource and AudioClip (Unity is not here): they record what they are told; nothing animates or sounds.
namespace UnityEngine
{
    /// <summary>Keeps the last state played; parameters are taken and dropped.</summary>
    public class Animator : Behaviour
    {
        private string m_state = "";

        public void Play(string stateName) => m_state = stateName;

        public void SetFloat(string name, float value) { }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(m_state);
    }

    public struct AnimatorStateInfo
    {
        private readonly string m_name;
        internal AnimatorStateInfo(string name) { m_name = name; }
        public bool IsName(string name) => m_name == name;
    }

    public class AudioClip : Object { }

    /// <summary>Plays nothing: it keeps the last clip played in `lastPlayed`.</summary>
    public class AudioSource : Behaviour
    {
        /// <summary>The stand-in's own: the last clip passed to PlayOneShot.</summary>
        public AudioClip lastPlayed;

        public bool loop { get; set; }

        public void Play() { }
        public void PlayOneShot(AudioClip clip) => lastPlayed = clip;
        public void Stop() { }
    }
}
