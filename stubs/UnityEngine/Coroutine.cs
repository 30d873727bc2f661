// Stand-in for UnityEngine's Coroutine, YieldInstruction and WaitForSeconds (Unity is not here).
using System;
using System.Collections;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    /// <summary>
    /// A running routine and what it waits for: `yield return null` (or anything else) waits one frame,
    /// WaitForSeconds waits until Time.time reaches the mark (at least one frame).
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_owner;
        private readonly IEnumerator m_routine;
        internal bool m_done;
        private int m_resumeFrame;
        private float m_resumeTime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_owner = owner;
            m_routine = routine;
        }

        /// <summary>Whether the routine should resume now.</summary>
        internal bool Ready()
        {
            if (m_done) return false;
            if (m_owner.m_destroyed || !m_owner.gameObject.activeInHierarchy)
            {
                m_done = true;
                return false;
            }
            return Time.frameCount >= m_resumeFrame && Time.time >= m_resumeTime - 1e-5f;
        }

        internal void Advance()
        {
            bool moved;
            try
            {
                moved = m_routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e, m_owner);
                m_done = true;
                return;
            }
            if (m_done) return;
            if (!moved)
            {
                m_done = true;
                return;
            }
            m_resumeFrame = Time.frameCount + 1;
            m_resumeTime = m_routine.Current is WaitForSeconds wait ? Time.time + wait.m_Seconds : 0f;
        }
    }
}
