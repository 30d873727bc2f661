// Stand-in for UnityEngine's Animator, AnimatorStateInfo, AudioSource and AudioClip (Unity is not here): they record what they are told; nothing animates or sounds.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Keeps parameter values and the last state played.</summary>
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, float> m_floats = new Dictionary<string, float>();
        private readonly Dictionary<string, int> m_ints = new Dictionary<string, int>();
        private readonly Dictionary<string, bool> m_bools = new Dictionary<string, bool>();
        private string m_state = "";

        public float speed { get; set; } = 1f;

        public void Play(string stateName) => Play(stateName, -1);
        public void Play(string stateName, int layer) => m_state = stateName;
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1) => m_state = stateName;

        public void SetFloat(string name, float value) => m_floats[name] = value;
        public float GetFloat(string name) => m_floats.TryGetValue(name, out float v) ? v : 0f;
        public void SetBool(string name, bool value) => m_bools[name] = value;
        public bool GetBool(string name) => m_bools.TryGetValue(name, out bool v) && v;
        public void SetInteger(string name, int value) => m_ints[name] = value;
        public int GetInteger(string name) => m_ints.TryGetValue(name, out int v) ? v : 0;
        public void SetTrigger(string name) => m_bools[name] = true;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(m_state);
    }

    public struct AnimatorStateInfo
    {
        private readonly string m_name;
        internal AnimatorStateInfo(string name) { m_name = name; }
        public bool IsName(string name) => m_name == name;
    }

    public class AudioClip : Object
    {
        /// <summary>The stand-in's own constructors, for the host.</summary>
        public AudioClip() { }

        public AudioClip(string name, float length = 0f)
        {
            this.name = name;
            this.length = length;
        }

        public float length { get; private set; }
    }

    /// <summary>Plays nothing: it keeps the playing state and the last clip played in `lastPlayed`.</summary>
    public class AudioSource : Behaviour
    {
        /// <summary>The stand-in's own: the last clip passed to Play or PlayOneShot.</summary>
        public AudioClip lastPlayed;

        private bool m_playing;
        private float m_startTime;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;

        /// <summary>True from Play until Stop, or until a non-looping clip with a known length has run out.</summary>
        public bool isPlaying
            => m_playing && (loop || clip is null || clip.length <= 0f || Time.time - m_startTime < clip.length);

        public void Play()
        {
            m_playing = true;
            m_startTime = Time.time;
            if (clip is not null) lastPlayed = clip;
        }

        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);
        public void PlayOneShot(AudioClip clip, float volumeScale) => lastPlayed = clip;
        public void Stop() => m_playing = false;

        private void OnEnable()
        {
            if (playOnAwake && clip is not null) Play();
        }
    }
}
