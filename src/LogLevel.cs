using System;

namespace UnityEngine.Cloud.Analytics
{
    /// <summary>
    /// The level of a log message.
    /// </summary>
    public enum LogLevel
    {
        Info
    }
}
