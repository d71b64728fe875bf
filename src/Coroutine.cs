/*
 * A running flag gates the enumerator, and nothing sets it back once Pause or Stop clears it, so a
 * paused coroutine cannot resume. Stop differs from Pause only in reporting itself to the
 * manager's onStopped.
 */
using System;
using System.Collections;

namespace UnityEngine.Cloud.Analytics
{
    /// <summary>
    /// Steps an enumerator for its manager. After Pause or Stop it takes no further step.
    /// </summary>
    internal class Coroutine : ICoroutine
    {
        internal Coroutine(CoroutineManager manager, IEnumerator enumerator)
        {
            m_Manager = manager;
            m_Enumerator = enumerator;
            m_Running = true;
        }

        public object Current
        {
            // Still returns the enumerator's last value after Pause or Stop.
            get { return m_Enumerator.Current; }
        }

        public bool MoveNext()
        {
            return m_Running && m_Enumerator.MoveNext();
        }

        public void Pause()
        {
            m_Running = false;
        }

        public void Stop()
        {
            m_Running = false;
            m_Manager.onStopped(this);
        }

        private CoroutineManager m_Manager;
        private IEnumerator m_Enumerator;
        private bool m_Running;
    }
}
