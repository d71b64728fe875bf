using System;

namespace UnityEngine.Cloud.Analytics
{
    /// <summary>
    /// Hands the library's log messages to a ConsoleLogger.
    /// </summary>
    public static class Logger
    {
        public static void Info(string message)
        {
            m_Logger.Log(LogLevel.Info, message);
        }

        private static ILogger m_Logger = new ConsoleLogger();
    }
}
