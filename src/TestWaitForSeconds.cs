/*
 * Records a deadline timeout seconds past EpochTime.UtcNow, which TestCoroutineManager checks
 * before resuming.
 */
using System;

namespace UnityEngine.Cloud.Analytics
{
    internal class TestWaitForSeconds
    {
        internal TestWaitForSeconds(long timeout)
        {
            m_WaitUntil = EpochTime.UtcNow.AddSeconds(timeout);
        }

        internal DateTime m_WaitUntil;
    }
}
