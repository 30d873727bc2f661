// Stand-in for UnityEngine's Coroutine, YieldInstruction, WaitForSeconds and WaitForEndOfFrame (Unity is not here).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>
    /// A running routine: a stack of enumerators (a yielded IEnumerator runs nested) and what it waits for.
    /// `yield return null` (or anything unknown) waits one frame, WaitForSeconds waits until Time.time
    /// reaches the mark (at least one frame), WaitForEndOfFrame waits for the frame's end, and a
    /// Coroutine waits until that one finishes.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_owner;
        private readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal bool m_done;
        private int m_resumeFrame;
        private float m_resumeTime;
        private int m_endOfFrame = -1;
        private Coroutine m_waitFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_owner = owner;
            m_stack.Push(routine);
        }

        internal void Stop()
        {
            m_done = true;
            m_stack.Clear();
        }

        /// <summary>Whether the routine should resume now, in the regular phase or the end-of-frame phase.</summary>
        internal bool Ready(bool endOfFramePhase)
        {
            if (m_done) return false;
            if (m_owner.m_destroyed || !m_owner.gameObject.activeInHierarchy)
            {
                Stop();
                return false;
            }
            if (endOfFramePhase) return m_endOfFrame >= 0 && Time.frameCount >= m_endOfFrame;
            if (m_endOfFrame >= 0) return false;
            if (m_waitFor is not null)
            {
                if (!m_waitFor.m_done) return false;
                m_waitFor = null;
            }
            return Time.frameCount >= m_resumeFrame && Time.time >= m_resumeTime - 1e-5f;
        }

        internal void Advance()
        {
            m_endOfFrame = -1;
            m_resumeFrame = 0;
            m_resumeTime = 0f;
            while (!m_done)
            {
                if (m_stack.Count == 0)
                {
                    m_done = true;
                    return;
                }
                IEnumerator top = m_stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e, m_owner);
                    Stop();
                    return;
                }
                if (m_done) return;
                if (!moved)
                {
                    m_stack.Pop();
                    continue;
                }
                switch (top.Current)
                {
                    case IEnumerator nested:
                        m_stack.Push(nested);
                        continue;
                    case Coroutine other:
                        if (other.m_done) continue;
                        m_waitFor = other;
                        return;
                    case WaitForSeconds wait:
                        m_resumeTime = Time.time + wait.m_Seconds;
                        m_resumeFrame = Time.frameCount + 1;
                        return;
                    case WaitForEndOfFrame _:
                        m_endOfFrame = EngineLoop.inFrame && !EngineLoop.inEndOfFrame ? Time.frameCount : Time.frameCount + 1;
                        return;
                    default:
                        m_resumeFrame = Time.frameCount + 1;
                        return;
                }
            }
        }
    }
}
