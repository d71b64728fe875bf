/*
 * Steps coroutines by hand for tests, against a simulated clock in EpochTime.UtcNow. Starts and
 * stops are queued and applied between passes. MoveNext advances every coroutine whose wait is
 * due, and the Add...AndMoveNext helpers move the clock forward before a pass. Run repeats passes
 * until one advances nothing, so it never moves time itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Cloud.Analytics
{
    public class TestCoroutineManager : CoroutineManager, IEnumerator
    {
        public TestCoroutineManager()
        {

        }


        public override object newWaitForSeconds(long timeout)
        {
            return new TestWaitForSeconds(timeout);
        }


        public virtual object Current
        {
            get {return m_Current; }
        }
                


        /// <summary>
        /// Queued rather than added directly, since coroutines may start or stop others while
        /// m_Coroutines is being enumerated, and changing a List during foreach throws.
        /// </summary>
        public override void onStarted(ICoroutine coroutine)
        {
            m_CoroutinesToAdd.Add(coroutine);
        }

        public override void onStopped(ICoroutine coroutine)
        {
            m_CoroutinesToRemove.Add(coroutine);
        }

        private void UpdateCoroutines()
        {
            foreach (ICoroutine coroutine in m_CoroutinesToAdd)
            {
                m_Coroutines.Add(coroutine);
            }
            m_CoroutinesToAdd.Clear();

            foreach (ICoroutine coroutine in m_CoroutinesToRemove)
            {
                m_Coroutines.Remove(coroutine);
            }
            m_CoroutinesToRemove.Clear();
        }


        private void MoveCoroutines(List<ICoroutine> coroutines, ref bool result)
        {
            foreach (ICoroutine coroutine in coroutines)
            {
                TestWaitForSeconds current = coroutine.Current as TestWaitForSeconds;
                // A wait is due once the clock reaches its deadline: a coroutine yielding
                // newWaitForSeconds(60) is skipped until 60 simulated seconds pass, so
                // AddMinutesAndMoveNext(1) releases it.
                if (current != null && EpochTime.UtcNow.CompareTo(current.m_WaitUntil) < 0)
                {
                    Logger.Info("Skipping not-yet-ready TestWaitForSeconds coroutine");
                    continue;
                }

                TestWWW testWWW = coroutine.Current as TestWWW;
                // A TestWWW counts as in flight until setResponse gives it bytes or an error.
                if (testWWW != null && testWWW.bytes == null && testWWW.error == null)
                {
                    Logger.Info("Skipping not-yet-ready TestWWW coroutine");
                    continue;
                }

                if (coroutine.MoveNext())
                {
                    m_Current = coroutine.Current;
                    result = true;
                }
            }
        }

        public virtual bool MoveNext()
        {
            bool result = false;
            MoveCoroutines(m_Coroutines, ref result);
            // The snapshot is taken after the first pass, so coroutines started during it, or
            // before this call, get their first step in this same call; ones started in the second
            // pass wait for the next call.
            List<ICoroutine> started = new List<ICoroutine>(m_CoroutinesToAdd);
            UpdateCoroutines();
            MoveCoroutines(started, ref result);

            return result;
        }

        public void AddMillisecondsAndMoveNext(int milliseconds)
        {
            EpochTime.UtcNow = EpochTime.UtcNow.AddMilliseconds(milliseconds);
            this.MoveNext();
        }

        public void AddSecondsAndMoveNext(int seconds)
        {
            EpochTime.UtcNow = EpochTime.UtcNow.AddSeconds(seconds);
            this.MoveNext();
        }

        public void AddMinutesAndMoveNext(int minutes)
        {
            EpochTime.UtcNow = EpochTime.UtcNow.AddMinutes(minutes);
            this.MoveNext();
        }

        public virtual void Reset()
        {    

        }


        public void Run()
        {
            while (MoveNext()) ;
        }



        protected object m_Current;
        protected List<ICoroutine> m_CoroutinesToAdd = new List<ICoroutine>();
        protected List<ICoroutine> m_CoroutinesToRemove = new List<ICoroutine>();

    }
}
