using System;

namespace UnityEngine.Cloud.Analytics
{
    /// <summary>
    /// Receives the library's log messages.
    /// </summary>
    public interface ILogger
    {
        void Log(LogLevel logLevel, string message);
    }
}
