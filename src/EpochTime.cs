using System;

namespace UnityEngine.Cloud.Analytics
{
    /// <summary>
    /// The fake clock. It starts at the current UTC time and moves only when UtcNow is set.
    /// </summary>
    public static class EpochTime
    {
        public static DateTime UtcNow
        {
            get { return m_UtcNow; }
            set { m_UtcNow = value; }
        }

        private static DateTime m_UtcNow = DateTime.UtcNow;
    }
}
