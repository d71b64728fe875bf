/*
 * Drives periodic heartbeats: Start launches a coroutine via the coroutine manager that waits out
 * each array entry in turn, read as minutes, then tells the listener how many seconds it waited.
 * Once the last entry is reached, that delay repeats. State gates Start, Pause and Stop, and the
 * coroutine also uses it as the loop condition it rechecks after each heartbeat.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Cloud.Analytics
{
    internal class HeartbeatGenerator
    {
        public enum State
        {
            Stopped,
            Running,
            Paused
        }
        
        public HeartbeatGenerator(ICoroutineManager coroutineManager, IHeartbeatListener heartbeatListener, long[] delayArray)
        {
            m_CoroutineManager = coroutineManager;
            m_HeartbeatListener = heartbeatListener;
            m_DelayArray = delayArray;
            m_State = State.Stopped;
        }

        public void Start()
        {
            // From Stopped or Paused, a fresh coroutine begins again at the first delay; while
            // Running this does nothing.
            if (m_State != State.Running)
            {
                m_HeartbeatCoroutine = m_CoroutineManager.StartCoroutine(HeartbeatCoroutine());
                m_State = State.Running;
            }
        }

        public void Pause()
        {
            if (m_State == State.Running)
            {
                m_HeartbeatCoroutine.Pause();
                m_State = State.Paused;
            }
        }

        // There's no resume because it doesn't quite work w/ using coroutines
        // If we Pause and need to Resume we should restart and call Start()

        public void Stop()
        {
            if (m_State == State.Running)
            {
                m_HeartbeatCoroutine.Stop();
            }
            m_State = State.Stopped;
        }

        private IEnumerator HeartbeatCoroutine()
        {
            int delayIndex = 0;
            
            // Checked only after each wait and heartbeat, so a state change ends the loop once the
            // coroutine next resumes.
            while (m_State == State.Running)
            {
                // Convert minutes to seconds
                long repeatTime = m_DelayArray[delayIndex] * 60L;
                yield return m_CoroutineManager.newWaitForSeconds( repeatTime );
                m_HeartbeatListener.OnHeartBeat((int)repeatTime);
                
                // For delays {1, 5}, the heartbeats report 60 seconds, then 300 seconds every time
                // after; an empty array throws on its first index.
                if (delayIndex < m_DelayArray.Length-1)
                {
                    delayIndex++;
                }
            }
        }

        private ICoroutineManager m_CoroutineManager;
        private IHeartbeatListener m_HeartbeatListener;
        private long[] m_DelayArray;
        private ICoroutine m_HeartbeatCoroutine;
        private State m_State;
    }
}
